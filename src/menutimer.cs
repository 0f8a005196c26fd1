/*
 * Counts a level timer down from level_Time and draws its whole seconds on every GUI pass, in a
 * layout scaled from 1024x768 to the screen. When the timer reaches zero, it clamps at zero and
 * switches from itwencamera to playermenucamera. Awake sets up the opposite camera state first, so
 * the intro camera shows at start.
 */
using UnityEngine;

public class menutimer : MonoBehaviour {
	
	public float originalWidth = 1024.0f;		// define here the original resolution
	public float originalHeight = 768.0f;		// you used to create the GUI contents
	public Vector3 scale;
	public Texture timertext;
	public GUIStyle timerstyle;
	
		   private float startTime;
		   private float restSeconds;
		   private float roundedRestSeconds;
		   private float displaySeconds;
		   private float displayMinutes;
		   private float displayfraction ;
	public static float timeSinceStart ;
		   private int countDownSeconds;
		   private string labeltext;
	public Texture timerbg;
	public Texture healthbar;
	public static bool Go;
	public static CounterTimer counterTimer;
	public bool isCalled;
	public int level_Time;
	public static GUI_Controller gUI_Controller;
	public GameObject Healthdow;
	public GameObject itwencamera;
	public GameObject playermenucamera;
	void Awake()
	{
		itwencamera.SetActive (true);
		playermenucamera.SetActive (false);
	}
		   // Use this for initialization
		   void Start () {
		timeSinceStart = level_Time;

				restSeconds = countDownSeconds;
				roundedRestSeconds = Mathf.CeilToInt (restSeconds);
				displaySeconds = roundedRestSeconds % 60;
				displayMinutes = roundedRestSeconds / 60;
		     displayfraction = (roundedRestSeconds * 100)%100;
		     labeltext = string.Format ("{0:00}:{1:00}:{2:00}", displayMinutes, displaySeconds, displayfraction);
		
	
		   }
		
		   // Update is called once per frame
		   void Update () 
		   {
	


		timeSinceStart-= Time.deltaTime;
		  
				
						// Once time is up, this runs every frame: the value is clamped back to 0
						// and the camera swap and log are applied again.
						if (timeSinceStart <= 0) {
				timeSinceStart-= Time.deltaTime;
				timeSinceStart=0;
								itwencamera.SetActive (false);
				playermenucamera.SetActive (true);
								Debug.Log ("level failed");
								
						}
		  
			   }
				void OnGUI() {
		// Example: on a 2048x1536 screen both scales are 2, so a rect laid out for 1024x768 is
		// drawn at double size.
		scale.x = Screen.width / originalWidth; // calculate hor scale
		scale.y = Screen.height / originalHeight; // calculate vert scale
		scale.z = 1;
		// Saved so that the scaling matrix affects only this script's GUI calls.
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		       
				// The int cast truncates, so 9.7 seconds remaining shows as 9.
				GUI.Label (new Rect (-9, -9, 300, 50),  (int)timeSinceStart +string.Empty , timerstyle);
				if (restSeconds <= 10) {
						roundedRestSeconds = Mathf.CeilToInt (restSeconds);
						displaySeconds = restSeconds % 60;
						displayMinutes = restSeconds / 60;
						displayfraction = ((Time.time * 100)%100);
			   		labeltext = string.Format ("{0:00}:{1:00}:{2:00}", displayMinutes, displaySeconds, displayfraction);
				
						
				} 
		// restore matrix before returning
		GUI.matrix = svMat; // restore matrix
			}
	
	



	
	
}
