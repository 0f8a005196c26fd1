/*
 * Tests level flow: GameManagerS player placement and bars taken from the saved "Levelup" value,
 * damage and the game-over sequence, kill counting, the startup dialogue and how it unlocks the
 * controls, the two countdown timers, and the retry on the failure dialog. Prefs and static flags
 * are set before the first frame in the tests that depend on them. UnityHost.Run advances
 * simulated time in steps placed just before and just after each expected deadline, so each delay
 * is pinned between two asserts.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Scene
{
	[Fact]
	public void LevelStartPlacesThePlayerAndSetsTheBars ()
	{
		// With "Levelup" at 8 the test expects Level 2, the player at z=80, 13 enemies and 50
		// health.
		PlayerPrefs.SetInt ("Levelup", 8);
		GameManagerS gm = Manager ();
		Add<GameStart> ("GameStart");
		UnityHost.Frame ();
		Assert.Equal (2, PlayerPrefs.GetInt ("Level"));
		Assert.Equal (80, gm.player.transform.position.z);
		Assert.Equal ("13", gm.Total_Enemy.text);
		Assert.Equal (13, gm.EnemyHealth.value);
		Assert.Equal (50, gm.PlayerHealth.maxValue);
		Assert.Equal (50, gm.PlayerHealth.value);
		Assert.Equal ("50", gm.player_health.text);
	}

	[Fact]
	public void DeathBleedsOnceThenShowsGameOverAndStops ()
	{
		GameManagerS gm = Manager ();
		gm.player_die = new AudioClip ();
		UnityHost.Frame ();
		// Both the damage test and the kill test call this after the first frame, before they use
		// the counters.
		gm.playerPosition ();
		// 50 - 20 leaves 30 with no blood. The next 40 and 5 push health below zero, yet the text
		// and slider show 0, and four Blood-tagged objects appear.
		gm.CalculatePlayerHealth (20);
		Assert.Equal (30, gm.PlayerHealth.value);
		Assert.Equal ("30", gm.player_health.text);
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Blood"));
		gm.CalculatePlayerHealth (40);
		gm.CalculatePlayerHealth (5);
		Assert.Equal ("0", gm.player_health.text);
		Assert.Equal (0, gm.PlayerHealth.value);
		Assert.Equal (4, GameObject.FindGameObjectsWithTag ("Blood").Length);
		Assert.False (gm.Actionpreset.activeSelf);
		// The game-over menu appears between 1.9 and 2.1 seconds after death, plays player_die and
		// sets timeScale to 0. The ads object follows one second later.
		UnityHost.Run (1.9f);
		Assert.False (gm.menues [2].activeSelf);
		UnityHost.Run (0.2f);
		Assert.True (gm.menues [2].activeSelf);
		Assert.Same (gm.player_die, gm.audio.lastClip);
		Assert.Equal (0, Time.timeScale);
		Assert.False (gm.unityads.activeSelf);
		UnityHost.Run (1);
		Assert.True (gm.unityads.activeSelf);
	}

	[Fact]
	public void KillCountResetsAtTheLevelTargetOnly ()
	{
		PlayerPrefs.SetInt ("Levelup", 6);
		GameManagerS gm = Manager ();
		UnityHost.Frame ();
		gm.playerPosition ();
		// With "Levelup" 6 the bar starts at 10, so one kill shows 1 and leaves 9. Eleven kills in
		// all show 1 again, so the count wrapped at 10.
		gm.EnemyCount (1);
		Assert.Equal ("1", gm.Enemy_health.text);
		Assert.Equal (9, gm.EnemyHealth.value);
		for (int i = 0; i < 10; i++)
			gm.EnemyCount (1);
		Assert.Equal ("1", gm.Enemy_health.text);
		PlayerPrefs.SetInt ("Levelup", 2);
		// After "Levelup" changes to 2, twelve more kills run the count from 1 to 13 with no wrap.
		for (int i = 0; i < 12; i++)
			gm.EnemyCount (1);
		Assert.Equal ("13", gm.Enemy_health.text);
	}

	static Startup_Dialouge Dialogue ()
	{
		Startup_Dialouge d = Add<Startup_Dialouge> ("Dialogue");
		// Three disabled sources. The dialogue turns on index 1 for the first line and index 2 for
		// the second.
		for (int i = 0; i < 3; i++)
			d.gameObject.AddComponent<AudioSource> ().enabled = false;
		d.m1_messages = new[] { "Find", "Go", "Door" };
		d.textwords = Add<Text> ("Words");
		d.dialog = new GameObject ("Dialog");
		d.shotbtnhide = new GameObject ("Shoot");
		d.swordbtnhide = new GameObject ("Sword");
		d.joysticehide = new GameObject ("Joystick");
		d.powerbarhide = new GameObject ("PowerBar");
		return d;
	}

	[Fact]
	public void DialogueTypesSpeaksAndUnlocksGameplay ()
	{
		Startup_Dialouge d = Dialogue ();
		AudioSource[] voices = d.GetComponents<AudioSource> ();
		UnityHost.Frame ();
		Assert.False (d.shotbtnhide.activeSelf || d.joysticehide.activeSelf || d.powerbarhide.activeSelf);
		// One letter shows on the first frame and the whole word after 0.5 s. The voice starts
		// only after about 1.1 s.
		Assert.Equal ("F", d.textwords.text);
		UnityHost.Run (0.5f);
		Assert.Equal ("Find", d.textwords.text);
		Assert.False (voices [1].enabled);
		UnityHost.Run (0.6f);
		Assert.True (voices [1].enabled);
		// The click moves to the next line. "Go" appears between 0.9 and 1.2 s later, and voice 2
		// replaces voice 1.
		UnityHost.Click (1, 1);
		UnityHost.Frame ();
		UnityHost.Run (0.9f);
		Assert.Equal ("Find", d.textwords.text);
		UnityHost.Run (0.3f);
		Assert.Equal ("Go", d.textwords.text);
		Assert.True (voices [2].enabled && !voices [1].enabled);
		Assert.True (Startup_Dialouge.dialouge1);
		// Six seconds later the controls show and both dialogue flags are cleared.
		UnityHost.Run (6);
		Assert.True (d.shotbtnhide.activeSelf && d.joysticehide.activeSelf && d.powerbarhide.activeSelf);
		Assert.True (CounterTimer.Timerhide_btn && ButtonShoot.shootbtn);
		Assert.False (Startup_Dialouge.dialouge1 || Startup_Dialouge.isDialogue);

		// Reaching the door jumps to line index 2, "Door". The dialog reopens with the controls
		// hidden, then closes and restores them about 1.5 s later.
		Add<EnemyCounter> ("Door").SendMessage ("OnTriggerEnter", Collider ("Player", "Player"));
		UnityHost.Run (0.1f);
		Assert.Equal (2, d.dialogIndex);
		Assert.True (d.dialog.activeSelf);
		Assert.False (d.shotbtnhide.activeSelf || CounterTimer.Timerhide_btn);
		UnityHost.Run (0.5f);
		Assert.Equal ("Door", d.textwords.text);
		UnityHost.Run (1);
		Assert.False (d.dialog.activeSelf);
		Assert.True (d.shotbtnhide.activeSelf && CounterTimer.Timerhide_btn);
	}

	[Fact]
	public void HiddenDialogueUnlocksGameplayAtOnce ()
	{
		// With this pref set, the dialogue is skipped and play is unlocked on the first frame.
		PlayerPrefs.SetInt ("dialougehide", 1);
		Startup_Dialouge d = Dialogue ();
		UnityHost.Frame ();
		Assert.False (d.dialog.activeSelf);
		Assert.Equal ("", d.textwords.text);
		Assert.True (d.shotbtnhide.activeSelf && CounterTimer.Timerhide_btn);
		Assert.False (Startup_Dialouge.isDialogue);
	}

	[Fact]
	public void TimerCountsDownAfterTheDialogueAndStopsAtZero ()
	{
		// While dialouge1 is true the timer holds at 3 and draws no label. Once it is cleared and
		// Timerhide_btn is set, the count drops to 1 after 1.5 s and stops at 0.
		Startup_Dialouge.dialouge1 = true;
		CounterTimer timer = Add<CounterTimer> ("Timer");
		timer.level_Time = 3;
		UnityHost.Run (1);
		Assert.Equal (3, CounterTimer.timeSinceStart);
		Assert.Empty (UnityHost.Labels);
		Startup_Dialouge.dialouge1 = false;
		CounterTimer.Timerhide_btn = true;
		UnityHost.Run (1.5f);
		Assert.Equal (new[] { "1" }, UnityHost.Labels);
		UnityHost.Run (2);
		Assert.Equal (0, CounterTimer.timeSinceStart);
		Assert.Equal (new[] { "0" }, UnityHost.Labels);
	}

	[Fact]
	public void MenuTimerSwapsTheCamerasWhenTimeRunsOut ()
	{
		menutimer timer = Add<menutimer> ("Timer");
		timer.level_Time = 2;
		// The intro camera starts hidden, and the timer is expected to show it. At zero the timer
		// swaps to the menu camera.
		timer.itwencamera = Hidden ("Intro");
		timer.playermenucamera = new GameObject ("MenuCamera");
		UnityHost.Run (0.5f);
		Assert.True (timer.itwencamera.activeSelf);
		Assert.False (timer.playermenucamera.activeSelf);
		Assert.Equal (new[] { "1" }, UnityHost.Labels);
		UnityHost.Run (1.6f);
		Assert.False (timer.itwencamera.activeSelf);
		Assert.True (timer.playermenucamera.activeSelf);
		Assert.Equal (new[] { "0" }, UnityHost.Labels);
	}

	[Fact]
	public void FailedDialogRetryReloadsAndReturnsThePlayer ()
	{
		// Level 3 reports as loaded. The retry click at 500,500 is expected to reload level 3,
		// move the player to level4playerPoint (z=7) and restore the pause button.
		Application.loadedLevel = 3;
		LeveL_Handlers failed = Add<LeveL_Handlers> ("player5");
		failed.oops_bg = new Texture ();
		failed.player = new GameObject ("Player");
		failed.level4playerPoint = new GameObject ("Point4");
		failed.level4playerPoint.transform.position = new Vector3 (4, 0, 7);
		GUI_Controller.pausehide_btn = true;
		UnityHost.Frame ();
		Assert.Contains (failed.oops_bg, UnityHost.Textures);
		Assert.False (GUI_Controller.pausehide_btn);
		UnityHost.Click (500, 500);
		UnityHost.Frame ();
		Assert.Equal (3, UnityHost.LevelAsked);
		Assert.Equal (7, failed.player.transform.position.z);
		Assert.True (GUI_Controller.pausehide_btn);
	}
}
