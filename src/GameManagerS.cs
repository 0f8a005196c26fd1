/*
 * Tracks player health and the enemy kill count for the current level, mirrors both in sliders and
 * text, and switches between the action UI and the indexed menu panels. At scene start
 * playerPosition, reached by message, reads the stored "Levelup" value to pick a spawn point and,
 * for levels 6 to 8, an enemy target. CalculatePlayerHealth subtracts each hit and, once health is
 * zero or below, starts the game-over and ad coroutines. Time is frozen on game over and restored
 * by UnLoadMenu unless a GameOver or PauseMenu object is still found.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameManagerS : MonoBehaviour
{
	private int TotalEnemy;
	private int EnemyCounter;
	public Slider PlayerHealth;
	public Slider EnemyHealth;
	public AudioClip player_die;
	public GameObject player;

	public Text player_health;
	public Text Enemy_health;
	public Text Total_Enemy;
	public GameObject[] PlayerPoints;

	public float health = 50f;
	bool is_die;
	public GameObject player_position_blood;
	public GameObject blood_prefab;
	public GameObject unityads;
	bool is_blood;

	public GameObject Actionpreset;//ActionUi
	public GameObject[] menues;

	int target_enemy;


	public Text objectiveText;

	void Awake(){
		
	}

	// Use this for initialization
	void Start ()
	{
		player.SetActive (true);
		// A missing key reads as 0, so on first run "Level" is seeded with 2; LevelComplete makes
		// buttons numbered below this value clickable, so buttons 0 and 1 start unlocked.
		if (PlayerPrefs.GetInt ("Level") != 0) {
		} else {
			
			PlayerPrefs.SetInt ("Level", 2);
		}



		ObjectiveText ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		//metodo para cerrar la applicacion
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Escape quits only on the main menu, found either as an object named MainMenu or as
			// the loaded scene's name; in any other scene the key does nothing.
			if(GameObject.Find("MainMenu")|| Application.loadedLevelName=="MainMenu"){
				Application.Quit();
			}
			
		}
		
	}

	public void CalculatePlayerHealth (float hp)
	{
		// hp is damage taken, e.g. health 50 and hp 20 leave 30, shown on the slider and as "30";
		// health may go below zero, but the text then shows "0".
		health -= hp;

		this.PlayerHealth.value= health;



		if(health<=0)
		player_health.text = "0";
		else
		player_health.text = health.ToString();

		GameObject.Find ("Player").SendMessage ("Health",1);
		GameObject.Find ("Player").SendMessage ("Health",30);
		GameObject.FindGameObjectWithTag("Player").SendMessage("PlayerHealath",30f);
		if (health <= 0) {

			// The is_blood flag limits the four blood prefabs to the first lethal hit, while the
			// two coroutines below start again on every hit at zero or below.
			if (!is_blood) {
				for(int i=0;i<4;i++){
					Instantiate (blood_prefab, player_position_blood.transform.position,player.transform.rotation);
				}
				is_blood = true;
			}


			StartCoroutine (GameOver ());
			StartCoroutine (ShowUnityadd ());

			Debug.Log ("Player dead");
		}
	}

	public void TimerGameOver(){

	}
	IEnumerator GameOver ()
	{	
		// The action UI is hidden at once, before the two-second wait, so no input reaches it
		// while the death plays out.
		Actionpreset.SetActive(false);
		
		yield return new WaitForSeconds (2f);
	
		// is_die makes the death sound, game-over menu 2 and the time freeze happen once, even
		// when repeated lethal hits started several of these coroutines.
		if (!is_die) {

			audio.PlayOneShot(player_die);
			LoadMenu (2);
			Time.timeScale = 0;
			is_die = true;
		}
	}

	IEnumerator ShowUnityadd(){
		// Counts real time: GameOver sets timeScale to 0 at 2 s, which would stall a WaitForSeconds.
		float showAt = Time.realtimeSinceStartup + 3f;
		while (Time.realtimeSinceStartup < showAt)
			yield return 0;
		// The ad panel appears three real seconds after death, about one second after the
		// game-over menu.
		unityads.SetActive (true);

	}

	public void LoadMenu(int index){
		Actionpreset.SetActive(false);
		// SetActiveRecursively also activates the panel's children; index 1 is used for pause and
		// 2 for game over.
		menues [index].SetActiveRecursively (true);
	}

	public void UnLoadMenu(int index){
		// While a GameOver or PauseMenu object is still found, timeScale is left unchanged; only
		// otherwise is it set back to 1.
		if(GameObject.Find("GameOver")||GameObject.Find("PauseMenu")){
			Actionpreset.SetActive(true);
			menues [index].SetActiveRecursively (false);
		}else{
			Actionpreset.SetActive(true);
			menues [index].SetActiveRecursively (false);
			Time.timeScale = 1;
		}
	}

	public void EnemyCount (int enemy)
	{
		EnemyCounter += enemy;
		Enemy_health.text = EnemyCounter.ToString ();

		// The enemy slider counts down from target_enemy by the same amount the counter counts up,
		// e.g. level 8 starts at 13 and reaches 0 after 13 kills of 1.
		EnemyHealth.value -=enemy;

		Debug.Log ("EnemyCounter == " + EnemyCounter);

		// Counter resets happen only on an exact match: 7 for level 1, 10 for levels 6 and 7, 13
		// for level 8; a total that jumps past the threshold is not reset.
		if (PlayerPrefs.GetInt ("Levelup") == 0) {
		} else if (PlayerPrefs.GetInt ("Levelup") == 1) {
			if (EnemyCounter == 7) {
				EnemyCounter=0;
			}
		}  else if (PlayerPrefs.GetInt ("Levelup") == 6) {
			if (EnemyCounter == 10) {
				EnemyCounter=0;
			}
		}  else if (PlayerPrefs.GetInt ("Levelup") == 7) {
			if (EnemyCounter == 10) {
				EnemyCounter=0;
			}
		}  else if (PlayerPrefs.GetInt ("Levelup") == 8) {
			if (EnemyCounter == 13) {
				EnemyCounter=0;
			}
		}
		 

	}

	public void playerPosition(){
	
		// Point 0 is the default; levels 1 to 8 then move the player to the point with the same
		// index.
		player.transform.position = new Vector3 (PlayerPoints [0].transform.position.x, PlayerPoints [0].transform.position.y, PlayerPoints [0].transform.position.z);

		if (PlayerPrefs.GetInt ("Levelup") == 1) {

			player.transform.position = new Vector3 (PlayerPoints [1].transform.position.x, PlayerPoints [1].transform.position.y, PlayerPoints [1].transform.position.z);
			
		} else if (PlayerPrefs.GetInt ("Levelup") == 2) {
			
			player.transform.position = new Vector3 (PlayerPoints [2].transform.position.x, PlayerPoints [2].transform.position.y, PlayerPoints [2].transform.position.z);
			
		}else if (PlayerPrefs.GetInt ("Levelup") == 3) {
			
			player.transform.position = new Vector3 (PlayerPoints [3].transform.position.x, PlayerPoints [3].transform.position.y, PlayerPoints [3].transform.position.z);
			
		}else if (PlayerPrefs.GetInt ("Levelup") == 4) {
			
			player.transform.position = new Vector3 (PlayerPoints [4].transform.position.x, PlayerPoints [4].transform.position.y, PlayerPoints [4].transform.position.z);
			
		}else if (PlayerPrefs.GetInt ("Levelup") == 5) {
			
			player.transform.position = new Vector3 (PlayerPoints [5].transform.position.x, PlayerPoints [5].transform.position.y, PlayerPoints [5].transform.position.z);
			
		}else if (PlayerPrefs.GetInt ("Levelup") == 6) {

			// Only levels 6 to 8 set an enemy target, filling the Total_Enemy text and the enemy
			// slider; other levels keep the scene's values.
			target_enemy = 10;
			Total_Enemy.text = target_enemy.ToString();	

			EnemyHealth.maxValue = target_enemy;
			EnemyHealth.value = target_enemy;

			player.transform.position = new Vector3 (PlayerPoints [6].transform.position.x, PlayerPoints [6].transform.position.y, PlayerPoints [6].transform.position.z);
			
		}else if (PlayerPrefs.GetInt ("Levelup") == 7) {
			target_enemy = 10;
			Total_Enemy.text = target_enemy.ToString();	
			EnemyHealth.maxValue = target_enemy;
			EnemyHealth.value = target_enemy;
			player.transform.position = new Vector3 (PlayerPoints [7].transform.position.x, PlayerPoints [7].transform.position.y, PlayerPoints [7].transform.position.z);
			
		}else if (PlayerPrefs.GetInt ("Levelup") == 8) {
			target_enemy = 13;
			Total_Enemy.text = target_enemy.ToString();	
			EnemyHealth.maxValue = target_enemy;
			EnemyHealth.value = target_enemy;
			player.transform.position = new Vector3 (PlayerPoints [8].transform.position.x, PlayerPoints [8].transform.position.y, PlayerPoints [8].transform.position.z);
			
		}
		
		// Health becomes the slider maximum, so the bar starts full, at 50 by default.
		PlayerHealth.maxValue = health;
		player_health.text = health.ToString();
		PlayerHealth.value = health;



	}


	public void ObjectiveText(){
		if (Application.loadedLevelName == "Gameplay") {
			
		} 

	}
}
