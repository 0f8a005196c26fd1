/*
 * Drives the menu controllers through their button and toggle handlers. It checks what they leave
 * behind: PlayerPrefs keys, audio state, open menus, Time.timeScale and the level or URL UnityHost
 * recorded. In-game tests first build the level's GameManager and mark scene 3 as loaded, since
 * Retry reloads the current level.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Scene
{
	/// <summary>
	/// Music plays from an AudioSource on the controller's own object, and clicks from a separate
	/// one.
	/// </summary>
	static UIController Controller (string menu)
	{
		UIController ui = Add<UIController> (menu);
		ui.Tmusic = Add<Toggle> ("Music");
		ui.Sounds = Add<Toggle> ("Sound");
		ui.Musix = ui.gameObject.AddComponent<AudioSource> ();
		ui.btnSound = Add<AudioSource> ("Click");
		return ui;
	}

	[Fact]
	public void MainMenuFirstRunPlaysMusicAndButtonsLoadOrOpen ()
	{
		UIController ui = Controller ("MainMenu");
		UnityHost.Frame ();
		// With no stored prefs, the first frame turns sound on, marks the first run and starts the
		// music with both toggles on.
		Assert.Equal (1, PlayerPrefs.GetInt ("sound"));
		Assert.Equal (1, PlayerPrefs.GetInt ("first_time"));
		Assert.True (ui.Tmusic.isOn && ui.Sounds.isOn && ui.Musix.isPlaying);
		ui.BtnControl ("Play");
		Assert.Equal ("LevelSelection", UnityHost.LevelAsked);
		Assert.True (ui.btnSound.isPlaying);
		ui.BtnControl ("Rate");
		Assert.Contains ("details?id=", UnityHost.URLOpened);
		ui.BtnControl ("More");
		Assert.Contains ("developer?id=", UnityHost.URLOpened);
	}

	[Fact]
	public void MusicAndSoundTogglesStoreTheSettingAndPauseOrPlay ()
	{
		UIController ui = Controller ("MainMenu");
		UnityHost.Frame ();
		// Each toggle is set before its handler is called, and the handler stores the result under
		// "sound".
		ui.Tmusic.isOn = false;
		ui.ToggleMusic ();
		Assert.Equal (0, PlayerPrefs.GetInt ("sound"));
		Assert.False (ui.Musix.isPlaying);
		// The click source is stopped first so the assert shows that Play stays silent while sound
		// is off.
		ui.btnSound.Stop ();
		ui.BtnControl ("Play");
		Assert.False (ui.btnSound.isPlaying);
		ui.Tmusic.isOn = true;
		ui.ToggleMusic ();
		Assert.Equal (1, PlayerPrefs.GetInt ("sound"));
		Assert.True (ui.Musix.isPlaying);
		// The sound toggle writes the same "sound" key and also pauses or resumes the music.
		ui.Sounds.isOn = false;
		ui.ToggleSound ();
		Assert.Equal (0, PlayerPrefs.GetInt ("sound"));
		Assert.False (ui.Musix.isPlaying);
		ui.Sounds.isOn = true;
		ui.ToggleSound ();
		Assert.True (ui.Musix.isPlaying);
	}

	[Fact]
	public void EscapeQuitsOnlyOnTheMainMenu ()
	{
		GameManagerS gm = Manager ();
		UnityHost.Press (KeyCode.Escape);
		UnityHost.Frame ();
		// Escape quits only when an object named MainMenu exists; meanwhile the GameManager frame
		// stores Level 2.
		Assert.False (UnityHost.QuitAsked);
		Assert.Equal (2, PlayerPrefs.GetInt ("Level"));
		new GameObject ("MainMenu");
		UnityHost.Press (KeyCode.Escape);
		UnityHost.Frame ();
		Assert.True (UnityHost.QuitAsked);
	}

	static UIController InGame ()
	{
		Application.loadedLevel = 3;
		Manager ();
		UIController ui = Controller ("UI");
		// Time is frozen beforehand, so the assert proves that starting the level resets timeScale
		// to 1.
		Time.timeScale = 0;
		UnityHost.Frame ();
		Assert.Equal (1, Time.timeScale);
		return ui;
	}

	[Fact]
	public void PauseMenuPausesOnceAndResumesRetriesOrLeaves ()
	{
		UIController ui = InGame ();
		GameObject action = GameObject.Find ("Actionpreset");
		ui.BtnControl ("Pause");
		Assert.True (GameObject.Find ("PauseMenu") && !action.activeSelf);
		Assert.Equal (0, Time.timeScale);
		// A second Pause while paused leaves the menu open and loads nothing.
		ui.BtnControl ("Pause");
		Assert.True (GameObject.Find ("PauseMenu"));
		Assert.Null (UnityHost.LevelAsked);
		ui.BtnControl ("Resume");
		Assert.False (GameObject.Find ("PauseMenu"));
		Assert.Equal (1, Time.timeScale);
		ui.BtnControl ("Pause");
		ui.BtnControl ("Retry");
		// Retry reloads the loaded level, 3. Main loads scene 0 and sets timeScale back to 1.
		Assert.Equal (3, UnityHost.LevelAsked);
		ui.BtnControl ("Pause");
		ui.BtnControl ("Main");
		Assert.Equal (0, UnityHost.LevelAsked);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void GameOverAndLevelUpButtons ()
	{
		UIController ui = InGame ();
		GameObject gameOver = GameObject.Find ("GameManager").GetComponent<GameManagerS> ().menues [2];
		gameOver.SetActive (true);
		ui.BtnControl ("Retry");
		Assert.Equal (3, UnityHost.LevelAsked);
		ui.BtnControl ("Main");
		// With the game-over panel showing, Main loads by name instead of index 0.
		Assert.Equal ("LiveMainMenu", UnityHost.LevelAsked);
		gameOver.SetActive (false);
		GameObject levelUp = GameObject.Find ("GameManager").GetComponent<GameManagerS> ().menues [3];
		levelUp.SetActive (true);
		PlayerPrefs.SetInt ("Levelup", 4);
		ui.BtnControl ("Next");
		// Next raises Levelup by one and reloads level 3, for example from 4 to 5. At 9 it keeps
		// the value and returns to scene 0.
		Assert.Equal (5, PlayerPrefs.GetInt ("Levelup"));
		Assert.Equal (3, UnityHost.LevelAsked);
		levelUp.SetActive (true);
		PlayerPrefs.SetInt ("Levelup", 9);
		ui.BtnControl ("Next");
		Assert.Equal (9, PlayerPrefs.GetInt ("Levelup"));
		Assert.Equal (0, UnityHost.LevelAsked);
		Time.timeScale = 0;
		ui.BtnControl ("Retrys");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (3, UnityHost.LevelAsked);
	}

	[Fact]
	public void LevelButtonsUnlockBelowLevelAndLoadTheLevel ()
	{
		PlayerPrefs.SetInt ("Level", 2);
		LevelComplete one = Add<Button> ("1").gameObject.AddComponent<LevelComplete> ();
		LevelComplete two = Add<Button> ("2").gameObject.AddComponent<LevelComplete> ();
		one.btnSound = two.btnSound = Add<AudioSource> ("Click");
		UnityHost.Frame ();
		// With Level 2, button "1" is interactable and "2" is not.
		Assert.True (one.GetComponent<Button> ().interactable);
		Assert.False (two.GetComponent<Button> ().interactable);
		one.BtnBack ("other");
		Assert.Null (UnityHost.LevelAsked);
		one.BtnBack ("back");
		Assert.Equal (0, UnityHost.LevelAsked);
		// Choosing level 1 stores it as Levelup, loads scene 3 and creates an AdmobAdds object
		// with an interstitial component.
		one.BtnControl (1);
		Assert.Equal (1, PlayerPrefs.GetInt ("Levelup"));
		Assert.Equal (3, UnityHost.LevelAsked);
		Assert.NotNull (GameObject.Find ("AdmobAdds").GetComponent<AdmobInterstitial> ());
	}

	[Fact]
	public void LevelMapClicksThroughTheScalingOnUnlockedLevelsOnly ()
	{
		// Click coordinates are doubled for this 2048-wide screen, so the test checks that hit
		// areas scale.
		Screen.width = 2048;
		Screen.height = 1456;
		Add<NewLevelSelection> ("Levels");
		UnityHost.Frame ();
		// With nothing saved, completed levels start at 1, so a locked spot opens nothing.
		Assert.Equal (1, PlayerPrefs.GetInt ("StagCompletedLevels"));
		UnityHost.Click (2 * 400, 2 * 300);
		UnityHost.Frame ();
		Assert.Null (UnityHost.LevelAsked);
		Assert.Equal (0, PlayerPrefs.GetInt ("LevelSelected"));
		// This spot is level 1: it is stored and GamePlay loads. A click at (10,10) changes
		// nothing, and (140,80) goes back to NewMenu.
		UnityHost.Click (2 * 270, 2 * 300);
		UnityHost.Frame ();
		Assert.Equal (1, PlayerPrefs.GetInt ("LevelSelected"));
		Assert.Equal ("GamePlay", UnityHost.LevelAsked);
		UnityHost.Click (10, 10);
		UnityHost.Frame ();
		Assert.Equal ("GamePlay", UnityHost.LevelAsked);
		UnityHost.Click (2 * 70, 2 * 40);
		UnityHost.Frame ();
		Assert.Equal ("NewMenu", UnityHost.LevelAsked);
	}

	[Fact]
	public void LevelMapOpensAnUnlockedLevel ()
	{
		PlayerPrefs.SetInt ("StagCompletedLevels", 3);
		Add<NewLevelSelection> ("Levels");
		UnityHost.Frame ();
		UnityHost.Click (550, 300);
		UnityHost.Frame ();
		Assert.Equal (3, PlayerPrefs.GetInt ("LevelSelected"));
	}
}
