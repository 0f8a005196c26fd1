/*
 * Checks the player scripts: charging and releasing the bow, the timed sword swing, the horse ride
 * that hands control to the player, and keeping the player on the terrain. Static flags are
 * cleared before use and reset after, because they outlive each test's scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests : Scene
{
	[Fact]
	public void BowChargesWhileHeldAndSwordSwingsForTwoSeconds ()
	{
		GUI_Controller.missionsuccess = Startup_Dialouge.isDialogue = false;
		Animation archer = Add<Animation> ("showcaseAnimation");
		archer.gameObject.AddComponent<ArcherAnimation> ();
		ButtonShoot shoot = Add<ButtonShoot> ("Shoot");
		shoot.gameObject.AddComponent<AudioSource> ();
		shoot.joystick = new GameObject ("Joystick");
		shoot.powerincreasebar = new GameObject ("PowerBar");
		Playerpower bar = Add<Playerpower> ("Power");
		bar.textsd = Add<Text> ("PowerText");
		UnityHost.Frame ();

		shoot.BtnControl ("attack");
		Assert.True (archer.IsPlaying ("shooting"));
		Assert.False (shoot.joystick.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("ShootButtonDown"));
		UnityHost.Run (2);
		// Power rises about 20 per second. After two seconds it is 40, shown as 39% or 40% and as
		// a bar scaled to 0.40.
		Assert.InRange (PlayerPrefs.GetFloat ("power"), 39.5f, 40.5f);
		Assert.Matches ("^(39|40)%$", bar.textsd.text);
		Assert.InRange (bar.transform.localScale.y, 0.39f, 0.41f);
		UnityHost.Run (4);
		// Six seconds would give 120, so power is capped at 100.
		Assert.InRange (ButtonShoot.power, 100, 100.5f);
		shoot.BtnControlUp ("attack");
		Assert.Equal (0, ButtonShoot.power);
		Assert.Equal (0, PlayerPrefs.GetInt ("ShootButtonDown"));
		Assert.True (shoot.joystick.activeSelf);
		// The shooting animation stops on the next frame, not at release.
		Assert.True (archer.IsPlaying ("shooting"));
		UnityHost.Frame ();
		Assert.False (archer.IsPlaying ("shooting"));

		shoot.BtnControl11 ("swordAvailable");
		Assert.True (ButtonShoot.swordAvaible && archer.GetComponent<ArcherAnimation> ().swordAvaible);
		// With the sword available, attack swings it instead of charging. The swing ends between
		// 1.9 and 2.1 seconds.
		Assert.False (shoot.powerincreasebar.activeSelf);
		shoot.BtnControl ("attack");
		Assert.True (archer.IsPlaying ("swordStrike2"));
		Assert.Equal (0, ButtonShoot.power);
		UnityHost.Run (1.9f);
		Assert.True (archer.IsPlaying ("swordStrike2"));
		UnityHost.Run (0.2f);
		Assert.False (archer.IsPlaying ("swordStrike2"));

		GUI_Controller.missionsuccess = true;
		UnityHost.Frame ();
		Assert.False (bar.textsd.gameObject.activeSelf);
		GUI_Controller.missionsuccess = false;
	}

	[Fact]
	public void HorseRidesThePointsThenHandsOverToThePlayer ()
	{
		// Sound must be enabled for the horse audio to play.
		PlayerPrefs.SetInt ("sound", 1);
		Add<Terrain> ("Terrain").height = 2;
		PlayerAI ride = Add<PlayerAI> ("Horse");
		ride.tag = "Player";
		ride.gameObject.AddComponent<AudioSource> ();
		ride.gameObject.AddComponent<Animation> ();
		ride.myTransformArcher = Add<Animation> ("Archer").transform;
		ride.Player = new GameObject ("Player");
		ride.AiPlayer = Hidden ("Rider");
		ride.GUI = new GameObject ("GUI");
		ride.Hint = Hidden ("Hint");
		ride.Timer = new GameObject ("Timer");
		// The horse is expected to stop within 0.5 of the last point, (3,2,3).
		ride.stop = 0.5f;
		ride.Points = new[] { new GameObject ("P0"), new GameObject ("P1") };
		ride.Points [0].transform.position = new Vector3 (0, 2, 3);
		ride.Points [1].transform.position = new Vector3 (3, 2, 3);
		UnityHost.Frame ();
		Assert.False (ride.Player.activeSelf || ride.GUI.activeSelf || ride.Timer.activeSelf);
		Assert.True (ride.AiPlayer.activeSelf && ride.Hint.activeSelf && ride.audio.isPlaying);
		UnityHost.Run (3);
		// Terrain height 2 holds the horse at y 2. At the last point it idles, the archer plays
		// the get-off animation once, and the player stays hidden.
		Assert.Equal (2, ride.transform.position.y);
		Assert.True (Vector3.Distance (ride.transform.position, ride.Points [1].transform.position) <= 0.5f);
		Assert.True (ride.animation.IsPlaying ("horseIdle"));
		Assert.True (ride.myTransformArcher.animation.IsPlaying ("archerHorseGetOff"));
		Assert.Equal (WrapMode.Once, ride.myTransformArcher.animation.wrapMode);
		Assert.False (ride.Player.activeSelf || ride.audio.isPlaying);
		UnityHost.Run (3);
		Assert.True (ride.Player.activeSelf && ride.GUI.activeSelf && ride.Timer.activeSelf);
		Assert.False (ride.AiPlayer.activeSelf || ride.Hint.activeSelf);
	}

	[Fact]
	public void PlayerStaysOnTheGroundAndAnyTriggerEnablesTheSwitch ()
	{
		Add<Terrain> ("Terrain").height = 3;
		PlayerCollision player = Add<PlayerCollision> ("Player");
		player.btn_switch_player = Add<Button> ("Switch");
		player.btn_switch_player.enabled = false;
		player.transform.position = new Vector3 (1, 9, 1);
		UnityHost.Frame ();
		// One frame snaps the player from 9 down to the terrain height of 3.
		Assert.Equal (3, player.transform.position.y);
		// An untagged collider is enough: any trigger enables the switch button.
		player.SendMessage ("OnTriggerEnter", Collider ("Rock", "Untagged"));
		Assert.True (player.btn_switch_player.enabled);
	}
}
