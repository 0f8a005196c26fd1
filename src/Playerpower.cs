/*
 * Each frame shows the shot power as a whole percentage, hiding it during menus, dialogue or end
 * states, and stretches this object's height by that power.
 */
using UnityEngine;
using UnityEngine.UI;

public class Playerpower : MonoBehaviour {


	public Text textsd;
	public static float player_Power = 100;
	public static float powerbarsize;
	
	public static bool playerpower_hide;

	
	// Use this for initialization
	void Start ()
	{
		player_Power = 0;
		playerpower_hide = false;
	}
	
	// Update is called once per frame
	void Update ()
	{

		
		if (GUI_Controller.missionsuccess || GUI_Controller.gameover || GUI_Controller.pause || Startup_Dialouge.isDialogue) {
			textsd.gameObject.SetActive(false);
		}
		else
			
		{
			textsd.gameObject.SetActive(true);
			textsd.text = ((int)ButtonShoot.power).ToString () + "%";
		}


		
		// Example: with player_Power at 0 from Start and a power of 50, the y scale becomes 0.5.
		transform.localScale = new Vector3 (transform.localScale.x ,player_Power + (ButtonShoot.power/100), transform.localScale.z);
		
		
		
	}
	
}
