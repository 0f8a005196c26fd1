/*
 * Handles music and sound toggles and menu buttons, keeping a shared "sound" flag in PlayerPrefs.
 * BtnControl works out which screen is open by finding objects named MainMenu, PauseMenu, GameOver
 * or LevelUp, then routes the button name to scene loads or to the GameManager's LoadMenu and
 * UnLoadMenu, setting timeScale as it goes.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIController : MonoBehaviour
{
	public Toggle Tmusic;
	public AudioSource Musix;
	public Toggle Sounds;
	public AudioSource btnSound;
	public GameObject MainCamera;

	void Awake ()
	{

		// A missing "first_time" key reads as 0, so on first launch sound defaults to on.
		if (PlayerPrefs.GetInt ("first_time") == 0) {
			PlayerPrefs.SetInt ("sound", 1);
			PlayerPrefs.SetInt ("first_time", 1);
		}

		CheckSoundToggle ();

		if (PlayerPrefs.GetInt ("sound") == 1) {
			Tmusic.isOn = true;	
			Musix.Play ();
		} else {
			Tmusic.isOn = false;		
			Musix.Stop ();
		}


	}

/* switch off the sound by default in gameobjet active field*/
	void CheckSoundToggle ()
	{
		if (PlayerPrefs.GetInt ("sound") == 1) {
			// The Sounds toggle is updated only in scene 0.
			if (Application.loadedLevel == 0)
			Sounds.isOn = true;
		} else {
			if (Application.loadedLevel == 0)
			Sounds.isOn = false;
		}
	}
	
/*friendly user Messages*/
	public void BtnControl (string btnName)
	{	

		// This chain is separate from the GameOver and LevelUp chain below, whose final else
		// branch also runs for main-menu and pause-menu presses when neither of those objects
		// exists.
		if (GameObject.Find ("MainMenu")) {
			if (btnName == "Play") {

				if (PlayerPrefs.GetInt ("sound") == 1) {
					btnSound.Play ();
				}


				Application.LoadLevel ("LevelSelection");
			} else if (btnName == "Rate") {
				if (PlayerPrefs.GetInt ("sound") == 1) {
					btnSound.Play ();
				}
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.archer.game");
			} else if (btnName == "More") {
				if (PlayerPrefs.GetInt ("sound") == 1) {
					btnSound.Play ();
				}
				Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");
			}
		} 
		
		else if (GameObject.Find ("PauseMenu")) {
			if (btnName == "Resume") {

				if (PlayerPrefs.GetInt ("sound") == 1) {
					btnSound.Play ();
				}
												
				GameObject.Find ("GameManager").SendMessage ("UnLoadMenu", 1);
				Time.timeScale = 1;//resume game
			} else if (btnName == "Retry") {

				if (PlayerPrefs.GetInt ("sound") == 1) {
					btnSound.Play ();
				}

				GameObject.Find ("GameManager").SendMessage ("UnLoadMenu", 1);
				Application.LoadLevelAsync (Application.loadedLevel);//restarts the current levely
			} else if (btnName == "Main") {

				if (PlayerPrefs.GetInt ("sound") == 1) {
					btnSound.Play ();
				}
				Time.timeScale = 1;
			
				GameObject.Find ("GameManager").SendMessage ("UnLoadMenu", 1);
				Application.LoadLevelAsync (0);
			}
		}
		
		if (GameObject.Find ("GameOver")) {
			if (btnName == "Retry") {

				if (PlayerPrefs.GetInt ("sound") == 1) {
					btnSound.Play ();
				}
				
				GameObject.Find ("GameManager").SendMessage ("UnLoadMenu", 1);
				Application.LoadLevelAsync (Application.loadedLevel);
			} else if (btnName == "Main") {
				if (PlayerPrefs.GetInt ("sound") == 1) {
					btnSound.Play ();
				}
				Application.LoadLevel ("LiveMainMenu");
			}
		} else if (GameObject.Find ("LevelUp")) {
			Debug.Log ("Level complete");
			if (btnName == "Next") {

				// Levelup 9 ends the run and returns to scene 0; otherwise Levelup is increased
				// and scene 3 reloads, where playerPosition reads the new value.
				if (PlayerPrefs.GetInt ("Levelup") == 9) {
					Application.LoadLevel (0);
				} else {
					GameObject.Find ("GameManager").SendMessage ("UnLoadMenu", 3);
					PlayerPrefs.SetInt ("Levelup", PlayerPrefs.GetInt ("Levelup") + 1);
					Application.LoadLevel (3);
				}
				
				
			} else if (btnName == "Main") {
				if (PlayerPrefs.GetInt ("sound") == 1) {
					btnSound.Play ();
				}
				Debug.Log ("main button press");
				Application.LoadLevel ("LiveMainMenu");
			} else if (btnName == "Retrys") {

				if (PlayerPrefs.GetInt ("sound") == 1) {
					btnSound.Play ();
				}
				Time.timeScale=1;
				GameObject.Find ("GameManager").SendMessage ("UnLoadMenu", 1);
				Application.LoadLevelAsync (Application.loadedLevel);
			}
		} else {
			

			if (PlayerPrefs.GetInt ("sound") == 1) {
				btnSound.Play ();
			}
			if (btnName == "Pause") {
				
				// Pause is ignored while any overlay is open, so menus do not stack and time is
				// not frozen again.
				if (GameObject.Find ("PauseMenu") || GameObject.Find ("LevelUp") || GameObject.Find ("GameOver")) {
					return;
				}
				GameObject.Find ("GameManager").SendMessage ("LoadMenu", 1);
				Time.timeScale = 0;	
			}
		}

	}

	public void ToggleMusic ()
	{
		// Both toggles write the same "sound" key and control Musix, so either one switches music
		// and sound together.
		if (Tmusic.isOn) {
			PlayerPrefs.SetInt ("sound", 1);
			Musix.Play ();
		} else {
			PlayerPrefs.SetInt ("sound", 0);
			Musix.Pause ();
		}

	}
	public void ToggleSound ()
	{
		if (Sounds.isOn) {
			PlayerPrefs.SetInt ("sound", 1);
			Musix.Play ();
		} else {
			PlayerPrefs.SetInt ("sound", 0);
			Musix.Pause ();
		}
	}
	
	
	// Use this for initialization
	void Start ()
	{

		if (Application.loadedLevelName == "LiveMainMenu") {
		}

		// Resetting timeScale here lets a scene loaded after a pause or game over, both of which
		// set it to 0, run normally.
		Time.timeScale = 1;

	}
	
}
