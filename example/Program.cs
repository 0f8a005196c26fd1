// Plays the host's part that Unity plays in the game: builds the scenes the game asks for in code,
// through the engine stand-in, and runs their frames. Usage: dotnet run --project example -- [level]
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Makes a new object named name in the current scene, with its Transform and one new T. It returns
/// that T so the caller can wire its fields.
/// </summary>
static class Program
{
	static T Add<T> (string name) where T : Component
	{
		return new GameObject (name).AddComponent<T> ();
	}

	/// <summary>
	/// The object is inactive from the start. GameObject.Find misses it, and the frame calls no
	/// Awake or Start on it until something shows it.
	/// </summary>
	static GameObject Hidden (string name)
	{
		GameObject g = new GameObject (name);
		g.SetActive (false);
		return g;
	}

	/// <summary>
	/// Used for the main menu and again for the level's UI. The music source shares the
	/// UIController's object, and the button sound has an object of its own.
	/// </summary>
	static UIController Menu (string name)
	{
		UIController ui = Add<UIController> (name);
		ui.Tmusic = Add<Toggle> ("MusicToggle");
		ui.Sounds = Add<Toggle> ("SoundToggle");
		ui.Musix = ui.gameObject.AddComponent<AudioSource> ();
		ui.btnSound = Add<AudioSource> ("ButtonSound");
		return ui;
	}

	static GameManagerS Manager (GameObject player)
	{
		GameManagerS gm = Add<GameManagerS> ("GameManager");
		gm.gameObject.AddComponent<AudioSource> ();
		gm.player = player;
		return gm;
	}

	static void Main (string[] args)
	{
		// With no argument the level is 0. An argument that is not a whole number makes int.Parse
		// throw.
		int level = args.Length > 0 ? int.Parse (args [0]) : 0;

		Console.WriteLine ("== Scene 0: main menu");
		// Clear empties the scene and resets time and Application's level fields but keeps
		// PlayerPrefs, so what one scene saves the next one reads.
		UnityHost.Clear ();
		UIController main = Menu ("MainMenu");
		Manager (new GameObject ("Player"));
		UnityHost.Frame ();
		Console.WriteLine ("sound {0}, music playing {1}, Level {2}", PlayerPrefs.GetInt ("sound"), main.Musix.isPlaying, PlayerPrefs.GetInt ("Level"));
		main.BtnControl ("Play");
		Console.WriteLine ("Play -> the game asks for scene {0}", UnityHost.LevelAsked);
		// The press counts for GetKeyDown only during the next Frame, so it has to be made before
		// that frame.
		UnityHost.Press (KeyCode.Escape);
		UnityHost.Frame ();
		Console.WriteLine ("Escape -> quit asked: {0}", UnityHost.QuitAsked);

		Console.WriteLine ("== Scene LevelSelection");
		UnityHost.Clear ();
		// Set after Clear, which resets it to empty, and before the first frame of the scene.
		Application.loadedLevelName = "LevelSelection";
		LevelComplete[] buttons = Enumerable.Range (1, 9).Select (n => {
			LevelComplete b = Add<Button> (n.ToString ()).gameObject.AddComponent<LevelComplete> ();
			b.btnSound = b.gameObject.AddComponent<AudioSource> ();
			return b;
		}).ToArray ();
		UnityHost.Frame ();
		// First throws if the frame left no button interactable.
		LevelComplete first = buttons.First (b => b.GetComponent<Button> ().interactable);
		Console.WriteLine ("button {0} is the first unlocked; pressed for level {1}", first.name, level);
		first.BtnControl (level);
		Console.WriteLine ("the game asks for scene {0}, Levelup {1}", UnityHost.LevelAsked, PlayerPrefs.GetInt ("Levelup"));

		Console.WriteLine ("== Scene 3: level {0}", level);
		UnityHost.Clear ();
		Application.loadedLevel = 3;
		Application.loadedLevelName = "GamePlay";
		Add<Terrain> ("Terrain");
		GameObject player = new GameObject ("Player") { tag = "Player" };
		GameManagerS gm = Manager (player);
		gm.player_position_blood = player;
		// Prefab keeps the object out of the scene, so Find and the frame pass over it and only
		// the copies that Instantiate makes take part.
		gm.blood_prefab = UnityHost.Prefab ("Blood");
		gm.PlayerHealth = Add<Slider> ("HealthBar");
		gm.EnemyHealth = Add<Slider> ("EnemyBar");
		gm.player_health = Add<Text> ("HealthText");
		gm.Enemy_health = Add<Text> ("KillText");
		gm.Total_Enemy = Add<Text> ("TargetText");
		// Nine points, with point i at (10i, 0, 5i): point 3 sits at (30, 0, 15).
		gm.PlayerPoints = Enumerable.Range (0, 9).Select (i => new GameObject ("PlayerPoint" + i)).ToArray ();
		for (int i = 0; i < 9; i++)
			gm.PlayerPoints [i].transform.position = new Vector3 (10 * i, 0, 5 * i);
		gm.Actionpreset = new GameObject ("Actionpreset");
		gm.menues = new[] { Hidden ("MainMenuPanel"), Hidden ("PauseMenu"), Hidden ("GameOver"), Hidden ("LevelUp") };
		gm.unityads = Hidden ("unityads");
		Add<Animation> ("showcaseAnimation").gameObject.AddComponent<ArcherAnimation> ();
		ButtonShoot shoot = Add<ButtonShoot> ("ShootButton");
		shoot.gameObject.AddComponent<AudioSource> ();
		shoot.joystick = new GameObject ("Joystick");
		shoot.powerincreasebar = Add<Playerpower> ("PowerBar").gameObject;
		Playerpower power = shoot.powerincreasebar.GetComponent<Playerpower> ();
		power.textsd = Add<Text> ("PowerText");
		Startup_Dialouge dialogue = Add<Startup_Dialouge> ("Dialogue");
		for (int i = 0; i < 3; i++)
			dialogue.gameObject.AddComponent<AudioSource> ();
		dialogue.m1_messages = new[] { "Defend the castle!", "Shoot the enemy archers.", "The door is open." };
		dialogue.textwords = Add<Text> ("DialogueText");
		dialogue.dialog = new GameObject ("DialogBox");
		dialogue.shotbtnhide = shoot.gameObject;
		dialogue.swordbtnhide = new GameObject ("SwordButton");
		dialogue.joysticehide = shoot.joystick;
		dialogue.powerbarhide = shoot.powerincreasebar;
		Add<CounterTimer> ("Timer").level_Time = 120;
		Add<GameStart> ("GameStart");
		Menu ("UI");

		// Find sees only active objects, so this names the first of the three menus now shown, or
		// "none" when all are hidden.
		Func<string> menu = () => new[] { "PauseMenu", "GameOver", "LevelUp" }.FirstOrDefault (m => GameObject.Find (m)) ?? "none";
		// Power and dialogue print as - while their objects are inactive. Labels holds only what
		// OnGUI drew in the last frame.
		Action<string> show = step => {
			Console.WriteLine ("[{0,5:F2}s] {1}: power \"{2}\", dialogue \"{3}\", timer {4}, player at {5}, health {6}, menu {7}",
				Time.time, step, power.textsd.gameObject.activeSelf ? power.textsd.text : "-", dialogue.dialog.activeSelf ? dialogue.textwords.text : "-",
				string.Join (" ", UnityHost.Labels), player.transform.position, gm.player_health.text, menu ());
		};
		UnityHost.Frame ();
		show ("start");
		// Run(seconds) makes Math.Round(seconds / 0.02) frames, so Run(1) is 50 frames of 0.02 s.
		UnityHost.Run (1);
		show ("dialogue typed");
		// The tap is at the middle of the default 1024 by 768 screen and is seen only in the first
		// frame of the next Run.
		UnityHost.Click (512, 384);
		UnityHost.Run (2);
		show ("tapped");
		UnityHost.Run (6);
		show ("gameplay unlocked");
		shoot.BtnControl ("attack");
		UnityHost.Run (2);
		show ("attack held 2 s");
		shoot.BtnControlUp ("attack");
		UnityHost.Frame ();
		show ("released");
		shoot.BtnControl11 ("swordAvailable");
		shoot.BtnControl ("attack");
		UnityHost.Frame ();
		show ("sword attack, swordStrike2 playing: " + GameObject.Find ("showcaseAnimation").GetComponent<Animation> ().IsPlaying ("swordStrike2"));
		shoot.BtnControlUp ("attack");
		while (gm.health > 0) {
			gm.CalculatePlayerHealth (20);
			// Each hit is followed by 25 frames, half a second of game time, before health is
			// checked again.
			UnityHost.Run (0.5f);
			show ("hit for 20");
		}
		UnityHost.Run (2);
		show ("dead");
	}
}
