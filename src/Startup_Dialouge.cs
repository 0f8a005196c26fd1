/*
 * Runs the level's opening dialogue. Start hides the power bar, shoot, sword and joystick
 * controls. While the "dialougehide" preference is 0, it types message 0 letter by letter, and the
 * first click brings in message 1, after which gameplay returns. When EnemyCounter.collidedToDoor
 * is set, Update hides the controls again and types message 2, and HideDialog then restores
 * gameplay. Each frame, Update copies the buffer for the current dialogIndex into textwords.
 */
using UnityEngine;
using System.Collections;

public class Startup_Dialouge : MonoBehaviour {
	public float originalWidth = 1024.0f;		// define here the original resolution
	public float originalHeight = 768.0f;		// you used to create the GUI contents 
	public Vector3 scale;
	public GUIStyle okbtn;
	public Texture objectivedialouge;
	public static bool dialouge1;
	string currentWord = string.Empty;
	string s_currentWord = string.Empty;
	string t_currentWord = string.Empty;
	float letterPause;
	public string[] m1_messages;
	public GUIStyle objective_spoken ;
		
	public static bool dialouge2;
	public Texture objectivedialouge2;
	public GUIStyle okbtn2;
	public int dialogIndex;
	public GameObject shotbtnhide;
	public GameObject swordbtnhide;
	public GameObject joysticehide;
	public UnityEngine.UI.Text textwords;
	public GameObject dialog;
	public GameObject closetenemy;
	public GameObject powerbarhide;

	public  AudioClip[] dialougeAudio;
	public AudioClip dialouge1Audio2;
	/// <summary>
	/// Filled in Start from this object's AudioSource components. The delay coroutines use indices
	/// 1 and 2, so at least three sources are needed.
	/// </summary>
	AudioSource[] audios;	
	public static bool dontshowdialouge;
	public static bool isDialogue;
	/// <summary>
	/// Set on the first click so that SecondDialog is scheduled only once.
	/// </summary>
	bool once;
	void Start() {
		isDialogue=true;
		dontshowdialouge = false;
		powerbarhide.SetActive (false);
		shotbtnhide.SetActive(false);
		swordbtnhide.SetActive(false);
		joysticehide.SetActive(false);
			dialouge1 = true;
			dialogIndex = 0;
		// GetInt returns 0 for a missing key, so dialogue plays unless the preference is set to 1.
		if (PlayerPrefs.GetInt ("dialougehide") == 0) {
						StartCoroutine (TypeText ());
						StartCoroutine (firstaudiodelay ());
				} 
		once = false;
		audios = GetComponents<AudioSource> ();
		}
	
	void SecondDialog() {
		dialogIndex=1;
		dialog.SetActive (true);
		if (PlayerPrefs.GetInt ("dialougehide") == 0) {
			StartCoroutine (SecondTypeText ());
				} 
		// Gameplay returns 6 s after SecondDialog runs, whether or not the typing has finished.
		Invoke ("EnableGamePlay", 6);
	}
	void EnableGamePlay() {
		GUI_Controller.pausehide_btn=true;
		CounterTimer.Timerhide_btn=true;
		ButtonShoot.shootbtn=true;
		shotbtnhide.SetActive(true);
		swordbtnhide.SetActive(true);
		joysticehide.SetActive(true);
		PlayerHealth.playerhealth_hide=true;
		dialouge1=false;
		Gun.Crosshairshow=true;
		GameGUI.croshairhide=true;
		GUI_Controller.camerabtn=true;
		Playerpower.playerpower_hide=true;

		powerbarhide.SetActive (true);
		isDialogue=false;
	}
	void Update(){
		// Each message has its own buffer, so a coroutine still typing an earlier message cannot
		// change the text shown for the current one.
		if (dialogIndex == 0) {
			textwords.text = currentWord;
				} 
		else if(dialogIndex == 1) {
			textwords.text = s_currentWord;
				}
		else if(dialogIndex == 2) {
			textwords.text = t_currentWord;
				}
		// The flag is cleared here so that the third message and the control hiding run once for
		// each time it is set.
		if (EnemyCounter.collidedToDoor) {
			EnemyCounter.collidedToDoor=false;
			dialogIndex=2;
			dialog.SetActive (true);
			if (PlayerPrefs.GetInt ("dialougehide") == 0) {
						StartCoroutine (thirdTypeText ());
				} 
			
		
			GUI_Controller.pausehide_btn=false;
			CounterTimer.Timerhide_btn=false;
			ButtonShoot.shootbtn=false;
			shotbtnhide.SetActive(false);
			swordbtnhide.SetActive(false);
			joysticehide.SetActive(false);
			PlayerHealth.playerhealth_hide=false;
			Gun.Crosshairshow=false;
			GameGUI.croshairhide=false;
			Playerpower.playerpower_hide=false;
			GUI_Controller.camerabtn=false;
			powerbarhide.SetActive (false);
		}

		// A click counts only while dialogue is enabled.
		if (Input.GetMouseButtonDown (0) &&  !once && PlayerPrefs.GetInt ("dialougehide") == 0) {
			Invoke ("SecondDialog",1);
			once=true;
			StartCoroutine (secondaudiodelay ());
				}

		// With dialogue switched off, this runs every frame, keeping the panel hidden and gameplay
		// enabled.
		if (PlayerPrefs.GetInt ("dialougehide") == 1) {
			dialog.SetActive (false);
			EnableGamePlay ();
				}
			}
	IEnumerator TypeText() {
		currentWord = string.Empty;
		// Appends one character per step. The first yield waits a frame before the WaitForSeconds
		// pause.
		foreach (char letter in m1_messages[dialogIndex].ToCharArray()) {
			currentWord += letter;
			if (currentWord.Length == m1_messages[dialogIndex].Length) {						
					}
			yield return 0;
			yield return new WaitForSeconds(letterPause);
				}
			}
	IEnumerator SecondTypeText() {
		s_currentWord = string.Empty;
		foreach (char letter in m1_messages[dialogIndex].ToCharArray()) {
			s_currentWord += letter;
			if (s_currentWord.Length == m1_messages[dialogIndex].Length) {
						// The lengths match only when the last character is appended, so the panel
						// hides 1 s after typing ends.
						Invoke ("HideDialog",1);
				}
			yield return 0;
			yield return new WaitForSeconds(letterPause);
				}
			}
	IEnumerator thirdTypeText() {
		t_currentWord = string.Empty;
		foreach (char letter in m1_messages[dialogIndex].ToCharArray()) {
			t_currentWord += letter;
			if (t_currentWord.Length == m1_messages[dialogIndex].Length) {
						Invoke ("HideDialog",1);
				}
			yield return 0;
			yield return new WaitForSeconds(letterPause);
				}
			}
	void HideDialog() {
		dialog.SetActive (false);
		// Only the third message restores gameplay here, because SecondDialog already schedules
		// EnableGamePlay after the second.
		if (dialogIndex == 2) {
						EnableGamePlay ();
				} 
	}
	IEnumerator firstaudiodelay() {

		yield return new WaitForSeconds (1);
		// Turns on the first dialogue audio 1 s after start.
		audios [1].enabled = true;

	}
	IEnumerator secondaudiodelay() {
		yield return new WaitForSeconds (1);
		// Switches from audio source 1 to source 2.
		audios [2].enabled = true;
		audios [1].enabled = false;
		
	}
}
