/*
 * Draws the oops_bg panel with one button on every GUI pass, scaled from a 1024x768 layout to the
 * real screen. Pressing the button reloads the current scene, clears the static failed_dialouge
 * flag, re-enables GUI_Controller.pausehide_btn and moves the player to a spawn point chosen by
 * this object's name.
 */
using UnityEngine;

public class LeveL_Handlers : MonoBehaviour {

	public Vector3 scale;
	public GameObject level0playerPoint;
	public GameObject level1playerPoint;
	public GameObject level2playerPoint;
	public GameObject level3playerPoint;
	public GameObject level4playerPoint;

	public Texture oops_bg;
	public static bool failed_dialouge;

	public GUIStyle move_previouspoint_btn;
	public GUIStyle menebtn;

	public bool oopshide;

	public GameObject player;
	public static string returnPoint;
	private bool dialogueShown;

	public AudioClip retrysound;
	public AudioClip buttonSound;
	public float originalWidth = 1024.0f;
	public float originalHeight = 768.0f;
	private bool show_AD;

	void Awake(){

	}

	// Use this for initialization
	void Start () {

		Debug.Log ("abbbbbbbb");
		show_AD = true;

		dialogueShown = false;
		failed_dialouge=false;



	}
	
	// Update is called once per frame
	void Update () {

		Debug.Log ("dialogueShown" + failed_dialouge);
	}

	void OnGUI(){

		// A 2048x1536 screen gives scale (2, 2, 1), so the 769x487 panel drawn at 120,150 covers
		// the same share of the screen as on 1024x768.
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
		scale.z = 1;

		// Restoring this saved matrix at the end keeps later GUI code from inheriting the scale.
		Matrix4x4 svMat = GUI.matrix; // save current matrix
		
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity,scale);

		dialogueShown = false;
		// Cleared on every pass while the panel shows; only a button press sets it back to true.
		GUI_Controller.pausehide_btn= false;

		GUI.DrawTexture (new Rect (120, 150, 769, 487),oops_bg);

		if(GUI.Button(new Rect(360, 450, 280, 80),string.Empty, move_previouspoint_btn)){

			Application.LoadLevel(Application.loadedLevel);


			GUI_Controller.pausehide_btn=true;
			failed_dialouge=false;

			// player1 maps to level0playerPoint through player5 to level4playerPoint; any other
			// name leaves the player where it is.
			if(transform.name=="player1"){
				Debug.Log ("c0 122");
				player.transform.position = level0playerPoint.transform.position;

			}else if(transform.name=="player2"){
				player.transform.position = level1playerPoint.transform.position;

				if(show_AD){
					show_AD = false;
				}
			}else if(transform.name=="player3"){
				player.transform.position = level2playerPoint.transform.position;
				if(show_AD){
					show_AD = false;
				}
			}else if(transform.name=="player4"){
				player.transform.position= level3playerPoint.transform.position;
				if(show_AD){
					show_AD = false;
				}
			}else if(transform.name=="player5"){
				player.transform.position= level4playerPoint.transform.position;
				if(show_AD){
					show_AD = false;
				}
			}
		}

		GUI.matrix = svMat; 
	}
}
