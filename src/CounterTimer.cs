using UnityEngine;

public class CounterTimer : MonoBehaviour
{
		private float startTime;
		private float restSeconds;
		private float roundedRestSeconds;
		private float displaySeconds;
		private float displayMinutes;
		private float displayfraction;
		public static float timeSinceStart= 0.0f;
		public Vector3 scale;
		private int countDownSeconds;
		private string labeltext;
		
		public float originalWidth = 1024;
		
		public float originalHeight = 768;
		
		public Texture timertext;
		public GUIStyle timerstyle;

		public Texture timerbg;
		public Texture healthbar;
	
	
		public static bool Go = false;
		public static CounterTimer counterTimer;
		public static GUI_Controller gUI_Controller;
		bool show_AD;
		public bool isCalled=false;
		public int level_Time= 0;
	
		
		
		public static bool Timerhide_btn;
	
		public GameObject Healthdow;
	



		void Awake()
		{

		}
		void Start()
		{
				Timerhide_btn=false;
				show_AD=true;
				// The countdown starts from level_Time seconds, set per level on the component.
				timeSinceStart = level_Time;
				restSeconds = countDownSeconds;
				// Calc the Remaining time in seconds rounded to integer-part
				roundedRestSeconds = Mathf.CeilToInt (restSeconds);
				// Calc the seconds that will eventually be displayed
				displaySeconds = roundedRestSeconds % 60;
				// Calc the minutes that will eventually be displayed
				displayMinutes = roundedRestSeconds / 60;
				// Calc the fraction that will eventually be displayed
				displayfraction = (roundedRestSeconds * 100) % 100;
				// Create the Text that will be displayed
				labeltext = string.Format ("{0:00}:{1:00}:{2:00}", displayMinutes, displaySeconds,displayfraction);
		}
		void Update ()
		{
			// Time runs down only while the startup dialogue flag is off.
			if(!Startup_Dialouge.dialouge1)
			{
				timeSinceStart-= Time.deltaTime; 
			}
			// Clamps at zero so the display never shows a negative time.
			if(timeSinceStart <=0)
			{
				timeSinceStart-= Time.deltaTime; 
				timeSinceStart = 0;
			}

		}
		void OnGUI()
		{

			// Layout is authored for 1024x768; at 2048x1536, for example, the scale is 2 on both
			// axes.
			scale.x = Screen.width/originalWidth; // calculate hor scale
			scale.y = Screen.height/originalHeight; // calculate vert scale
			scale.z = 1;
		
			// Saved and restored around the drawing so this scale does not carry into later GUI
			// calls.
			var svMat = GUI.matrix; // save current matrix
			// substitute matrix - only scale is altered from standard
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

						if(Timerhide_btn)
						{
						  GUI.DrawTexture (new Rect (0, 150, 170, 60),timerbg);
						  // Shows whole seconds only; the cast truncates, so 4.7 seconds displays
						  // as 4.
						  GUI.Label (new Rect (80,153, 300, 50),(int)timeSinceStart+ "", timerstyle);
						}
					
						if (restSeconds <= 10) 
						{
								roundedRestSeconds = Mathf.CeilToInt (restSeconds);
								// Calc the seconds that will eventually be displayed
								displaySeconds = (restSeconds % 60);
								
								// Calc the minutes that will eventually be displayed
								displayMinutes = (restSeconds / 60);
								
								// Calc the fraction that will eventually be displayed
								displayfraction = (Time.time * 100) % 100;
								
								// Create the Text that will be displayed
								labeltext = string.Format ("{0:00}:{1:00}:{2:00}", displayMinutes, displaySeconds,displayfraction);
		
		 				}
		
			GUI.matrix = svMat; // restore matrix
		}
}
