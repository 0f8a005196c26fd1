/*
 * Shared base for the tests: its constructor wipes host state and PlayerPrefs. Static helpers
 * build named GameObjects, hidden objects, tagged colliders and a fully wired GameManager.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts from an empty scene and no PlayerPrefs: the stand-in's state is static.
public abstract class Scene
{
	protected Scene ()
	{
		// xUnit creates a new instance for every test, so this reset runs before each one.
		UnityHost.Clear ();
		PlayerPrefs.DeleteAll ();
	}

	protected static T Add<T> (string name) where T : Component
	{
		// Names matter, since scripts and tests find objects with GameObject.Find.
		return new GameObject (name).AddComponent<T> ();
	}

	protected static GameObject Hidden (string name)
	{
		GameObject g = new GameObject (name);
		g.SetActive (false);
		return g;
	}

	protected static Collider Collider (string name, string tag)
	{
		GameObject g = new GameObject (name) { tag = tag };
		return g.AddComponent<Collider> ();
	}

	// The level's GameManager as scene 3 holds it: bars, labels, nine player points, the menus.
	protected static GameManagerS Manager ()
	{
		GameManagerS gm = Add<GameManagerS> ("GameManager");
		gm.gameObject.AddComponent<AudioSource> ();
		gm.player = new GameObject ("Player") { tag = "Player" };
		gm.player_position_blood = gm.player;
		gm.blood_prefab = UnityHost.Prefab ("blood");
		gm.blood_prefab.tag = "Blood";
		gm.PlayerHealth = Add<Slider> ("HealthBar");
		gm.EnemyHealth = Add<Slider> ("EnemyBar");
		gm.player_health = Add<Text> ("HealthText");
		gm.Enemy_health = Add<Text> ("KillText");
		gm.Total_Enemy = Add<Text> ("TargetText");
		gm.PlayerPoints = new GameObject[9];
		for (int i = 0; i < 9; i++) {
			gm.PlayerPoints [i] = new GameObject ("Point" + i);
			// Point i sits at (i,0,10i); for example Point3 is at (3,0,30).
			gm.PlayerPoints [i].transform.position = new Vector3 (i, 0, 10 * i);
		}
		gm.Actionpreset = new GameObject ("Actionpreset");
		// Index 0 stays null; tests read GameOver at 2 and LevelUp at 3.
		gm.menues = new[] { null, Hidden ("PauseMenu"), Hidden ("GameOver"), Hidden ("LevelUp") };
		gm.unityads = Hidden ("unityads");
		return gm;
	}
}
