/*
 * Tests the enemy and castle combat components by building GameObjects in a Scene, filling their
 * public fields, running frames through UnityHost and sending OnTriggerEnter with colliders of
 * chosen names and tags. Each test then checks what can be seen afterwards: which clip an
 * Animation is playing, which objects still exist or are active, and static flags on other
 * classes. Static flags are reset inside a test before the step that should set them.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : Scene
{
	/// <summary>
	/// Puts an ArcherAnimation on the same object as the Animation, so tests can ask IsPlaying for
	/// clips such as "shooting" on either role.
	/// </summary>
	static Animation Archer (string name)
	{
		Animation archer = Add<Animation> (name);
		archer.gameObject.AddComponent<ArcherAnimation> ();
		return archer;
	}

	[Fact]
	public void NearestAnimalNamesTheTargetAndShownEnemiesShoot ()
	{
		new GameObject ("cube1");
		// The Player is at x=10. "near" at x=8 is 2 units away and "far" at the origin is 10 away,
		// so "near" is expected to be the nearest animal.
		new GameObject ("Player") { tag = "Player" }.transform.position = new Vector3 (10, 0, 0);
		new GameObject ("far") { tag = "Animal" };
		new GameObject ("near") { tag = "Animal" }.transform.position = new Vector3 (8, 0, 0);
		Building_Names1 names = Add<Building_Names1> ("Names");
		names.showenemy = new[] { Archer ("Enemy").gameObject };
		UnityHost.Frame ();
		Assert.Equal ("near", Building_Names1.buildingName);
		Assert.True (names.showenemy [0].GetComponent<Animation> ().IsPlaying ("shooting"));
		// The test expects the name to move to the remaining "far" within two frames of the
		// destroy.
		Object.Destroy (GameObject.Find ("near"));
		UnityHost.Frame ();
		UnityHost.Frame ();
		Assert.Equal ("far", Building_Names1.buildingName);
	}

	[Fact]
	public void ArrowOnAPillarSetsThatCastlesArchersShooting ()
	{
		PlayeratackarchrFort pillar = Add<PlayeratackarchrFort> ("CastlePiller2");
		Animation one = Archer ("One"), two = Archer ("Two");
		pillar.CastleOneArchers = new[] { one.gameObject };
		pillar.CastletwoArchers = new[] { two.gameObject };
		// Castles three and four share one empty array, so they have no archers to start.
		pillar.CastlethreeArchers = pillar.CastlefourArchers = new GameObject[0];
		// A collider tagged "Untagged" starts nothing. Only the "arow" tag does, and on
		// CastlePiller2 it starts the second castle's archers while the first castle's stay idle.
		pillar.SendMessage ("OnTriggerEnter", Collider ("Rock", "Untagged"));
		Assert.False (two.IsPlaying ("shooting"));
		pillar.SendMessage ("OnTriggerEnter", Collider ("Arrow", "arow"));
		Assert.True (two.IsPlaying ("shooting"));
		Assert.False (one.IsPlaying ("shooting"));
	}

	[Fact]
	public void ActiveTriggersWakeTheirArcherGroupAndMenuEnemyShoots ()
	{
		CastleEnemyActive castle = Add<CastleEnemyActive> ("Castle");
		GameObject[] archers = new GameObject[6];
		for (int i = 0; i < 6; i++)
			archers [i] = new GameObject ("archer" + (i + 7));
		castle.archer7 = archers [0];
		castle.archer8 = archers [1];
		castle.archer9 = archers [2];
		castle.archer10 = archers [3];
		castle.archer11 = archers [4];
		castle.archer12 = archers [5];
		Animation menuEnemy = Archer ("showcasemenuEnemyAnim");
		Add<newmenuEnemy_atack> ("MenuEnemy");
		UnityHost.Frame ();
		Assert.DoesNotContain (archers, a => a.activeSelf);
		Assert.True (menuEnemy.IsPlaying ("shooting"));
		// "Active1" wakes only archer10 to archer12. After "Active4" the first three have joined
		// them.
		castle.SendMessage ("OnTriggerEnter", Collider ("Zone", "Active1"));
		Assert.Equal (new[] { false, false, false, true, true, true }, System.Array.ConvertAll (archers, a => a.activeSelf));
		castle.SendMessage ("OnTriggerEnter", Collider ("Zone", "Active4"));
		Assert.All (archers, a => Assert.True (a.activeSelf));
	}

	/// <summary>
	/// The "Dead" tag lets the test find the spawned copy. The Animation and AudioSource let it
	/// check the copy's clip and its last sound.
	/// </summary>
	static GameObject DeathPrefab<T> (string name) where T : Component
	{
		GameObject prefab = UnityHost.Prefab (name);
		prefab.tag = "Dead";
		prefab.AddComponent<T> ();
		prefab.AddComponent<Animation> ();
		prefab.AddComponent<AudioSource> ();
		return prefab;
	}

	[Fact]
	public void SwordKillsTheDogOnceDuringTheStrikeOnly ()
	{
		Animation player = Archer ("showcaseAnimation");
		deathdog_withsord dog = Add<deathdog_withsord> ("Dog");
		dog.player = player.transform;
		dog.dogblod = UnityHost.Prefab ("blood");
		dog.dog_deathObject = DeathPrefab<Dog_Die_Animation> ("dog_dead");
		AudioClip howl = dog.dog_deathObject.GetComponent<Dog_Die_Animation> ().dogdeathsound = new AudioClip ();
		// Cleared first so the assert at the end shows that the kill set it.
		EnemyAI.castledog_run = false;
		UnityHost.Frame ();
		// A sword hit before swordAttack is on, and an Arrow hit during the strike, both leave the
		// dog alive with no blood.
		dog.SendMessage ("OnTriggerEnter", Collider ("shortSword", "Untagged"));
		player.SendMessage ("swordAttack", true);
		dog.SendMessage ("OnTriggerEnter", Collider ("Arrow", "Untagged"));
		UnityHost.Frame ();
		Assert.True (dog);
		Assert.False (GameObject.Find ("blood(Clone)"));
		// Two sword hits land during the strike, yet exactly one "Dead" object exists afterwards,
		// so the death spawns once.
		dog.SendMessage ("OnTriggerEnter", Collider ("shortSword", "Untagged"));
		dog.SendMessage ("OnTriggerEnter", Collider ("shortSword", "Untagged"));
		UnityHost.Frame ();
		Assert.False (dog);
		Assert.True (GameObject.Find ("blood(Clone)"));
		GameObject dead = Assert.Single (GameObject.FindGameObjectsWithTag ("Dead"));
		Assert.True (dead.GetComponent<Animation> ().IsPlaying ("death"));
		Assert.Same (howl, dead.audio.lastClip);
		Assert.True (EnemyAI.castledog_run);
	}

	[Fact]
	public void SwordKillOfACastleEnemyCountsTowardTheRescue ()
	{
		Animation player = Archer ("showcaseAnimation");
		// The strike is on from the start, so the only thing tested is which collider hits.
		player.SendMessage ("swordAttack", true);
		CastleUnderTotalEnemies total = Add<CastleUnderTotalEnemies> ("Castle");
		// A total of one means this single kill reaches the count.
		total.castleundertotalenemies = 1;
		total.Jailobject = new GameObject ("Jail");
		Animator jail = total.Jailobject.AddComponent<Animator> ();
		jail.enabled = false;
		CastelUnderEnemyDeath_withsord enemy = Add<CastelUnderEnemyDeath_withsord> ("Guard");
		enemy.player = player.transform;
		enemy.castleunderenemyblod = UnityHost.Prefab ("blood");
		enemy.CastleUnderEnemy_deathObject = DeathPrefab<CastleEnemyDieAnimation> ("guard_dead");
		// The dragon object is expected to be hidden after the first frame.
		Add<castle_dog> ("Dogs").dragonshow = new GameObject ("Dragon");
		UnityHost.Frame ();
		Assert.False (GameObject.Find ("Dragon"));
		enemy.SendMessage ("OnTriggerEnter", Collider ("Rock", "Untagged"));
		UnityHost.Run (0.1f);
		Assert.True (enemy);
		Assert.False (jail.enabled);
		enemy.SendMessage ("OnTriggerEnter", Collider ("shortSword", "Untagged"));
		UnityHost.Run (0.1f);
		Assert.False (enemy);
		GameObject dead = Assert.Single (GameObject.FindGameObjectsWithTag ("Dead"));
		Assert.True (dead.GetComponent<Animation> ().IsPlaying ("die1"));
		Assert.Equal (1, CastleUnderTotalEnemies.castledeadenemies);
		Assert.True (jail.enabled);
		// Success is not set at the moment of the kill. It turns true only after four more
		// seconds.
		Assert.False (GUI_Controller.missionsuccess);
		UnityHost.Run (4);
		Assert.True (GUI_Controller.missionsuccess);

		// Reset first. A Player-tagged collider entering the door should set it.
		EnemyAICastleEnemy.castleenemy_run = false;
		Add<Castleunder_dorcolide> ("Door").SendMessage ("OnTriggerEnter", Collider ("Player", "Player"));
		Assert.True (EnemyAICastleEnemy.castleenemy_run);
	}
}
