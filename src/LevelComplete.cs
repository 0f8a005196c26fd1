using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unlock state for a level-select button, plus level loading and back navigation.
/// </summary>
public class LevelComplete : MonoBehaviour {

	//Level Complete unlock button
	public int num;
	//ui button
	public AudioSource btnSound;
	Button myButton;

	void Awake(){
//Level unlock button
		if (gameObject.GetComponent<Button>()) {
			myButton = GetComponent<Button>();
			// The button's GameObject name must be a plain integer, otherwise int.Parse throws
			// here.
			num = int.Parse(myButton.name);  
		}
	}

	// Use this for initialization
	void Start () {
		//Level unlock button
		if (myButton) {

			// Strictly less than, so with "Level" at 2 only buttons numbered 0 and 1 are enabled.
			if (num < PlayerPrefs.GetInt("Level")) {
				myButton.interactable = true;  
			}else {
				myButton.interactable = false;
			} 
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	public void BtnControl(int level){
		if (PlayerPrefs.GetInt ("sound") == 1) {
			btnSound.Play();
		}

		GameObject admob = new GameObject("AdmobAdds");
		admob.AddComponent("AdmobInterstitial");

		// LoadLevel finishes the switch at the end of the frame, so the "Levelup" write below
		// still happens first and the new scene reads it.
		Application.LoadLevel (3);
		PlayerPrefs.SetInt ("Levelup", level);

	}

	public void BtnBack(string btnback){
		if (PlayerPrefs.GetInt ("sound") == 1) {
			btnSound.Play();
		}
		if (btnback == "back") {
			Application.LoadLevel (0);
		}
	}
}
