// Not Unity: the engine stand-in's frame, and the few members through which a host (example/ and
// the tests) plays the engine's part: a new scene, prefabs, presses, clicks and frames, and what the
// game asked of the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
		internal int resumeFrame;
	}

	sealed class Invocation
	{
		internal MonoBehaviour owner;
		internal string method;
		internal float due;
	}

	public static class UnityHost
	{
		const float Epsilon = 1e-4f;
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal static readonly List<Coroutine> routines = new List<Coroutine> ();
		internal static readonly List<Invocation> invokes = new List<Invocation> ();
		internal static readonly List<KeyValuePair<GameObject, float>> destroys = new List<KeyValuePair<GameObject, float>> ();
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode> ();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();
		static Vector2? click;
		internal static Vector2? clickNow;
		static int frame;
		static double now;

		// What was drawn in the last frame's OnGUI.
		public static readonly List<string> Labels = new List<string> ();
		public static readonly List<Texture> Textures = new List<Texture> ();

		// What the game asked of the engine: the scene to load (an int or a name), a page, quitting.
		public static object LevelAsked;
		public static string URLOpened;
		public static bool QuitAsked;

		// An empty scene at time 0; PlayerPrefs stay, as they do across Unity's scenes.
		public static void Clear ()
		{
			scene.Clear ();
			routines.Clear ();
			invokes.Clear ();
			destroys.Clear ();
			pressed.Clear ();
			keysDown.Clear ();
			click = clickNow = null;
			frame = 0;
			now = 0;
			Time.time = Time.deltaTime = Time.realtimeSinceStartup = 0;
			Time.timeScale = 1;
			Labels.Clear ();
			Textures.Clear ();
			LevelAsked = URLOpened = null;
			QuitAsked = false;
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
			Screen.width = 1024;
			Screen.height = 768;
		}

		// An asset, as a prefab is: Instantiate copies it, but it is not in the scene.
		public static GameObject Prefab (string name)
		{
			GameObject prefab = new GameObject (name);
			scene.Remove (prefab);
			return prefab;
		}

		// Input.GetKeyDown is true for the key in the next frame.
		public static void Press (KeyCode key)
		{
			pressed.Add (key);
		}

		// A tap at a screen point, top-left origin: Input.GetMouseButtonDown(0) and the GUI.Button
		// under it are true in the next frame.
		public static void Click (float x, float y)
		{
			click = new Vector2 (x, y);
		}

		public static void Run (float seconds, float step = 0.02f)
		{
			for (int i = (int)Math.Round (seconds / step); i > 0; i--)
				Frame (step);
		}

		// One frame of the given length: Awake and Start, Update, due Invokes and coroutines,
		// LateUpdate, OnGUI, due Destroys.
		public static void Frame (float seconds = 0.02f)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			Time.time = (float)now;
			Time.realtimeSinceStartup += seconds;
			keysDown.Clear ();
			keysDown.UnionWith (pressed);
			pressed.Clear ();
			clickNow = click;
			click = null;
			Labels.Clear ();
			Textures.Clear ();

			for (bool again = true; again;) {
				again = false;
				// An object hidden by an earlier call of this pass waits until it is shown again.
				foreach (MonoBehaviour b in Behaviours ().Where (b => !b.awoken)) {
					if (!b.gameObject.activeSelf)
						continue;
					b.awoken = again = true;
					Call (b, "Awake", null);
				}
				foreach (MonoBehaviour b in Behaviours ().Where (b => !b.started && b.enabled)) {
					if (!b.gameObject.activeSelf || !b.awoken)
						continue;
					b.started = again = true;
					Call (b, "Start", null);
				}
			}
			Each ("Update");
			foreach (Invocation i in invokes.Where (i => Time.time >= i.due - Epsilon).ToArray ()) {
				invokes.Remove (i);
				if (i.owner)
					Call (i.owner, i.method, null);
			}
			foreach (Coroutine c in routines.Where (c => frame >= c.resumeFrame && Time.time >= c.resumeAt - Epsilon).ToArray ())
				if (routines.Contains (c))
					Step (c);
			Each ("LateUpdate");
			foreach (MonoBehaviour b in Live ()) {
				GUI.matrix = Matrix4x4.identity;
				Call (b, "OnGUI", null);
			}
			foreach (var d in destroys.Where (d => Time.time >= d.Value - Epsilon).ToArray ()) {
				destroys.Remove (d);
				d.Key.destroyed = true;
				scene.Remove (d.Key);
				routines.RemoveAll (r => r.owner.gameObject == d.Key);
			}
			clickNow = null;
		}

		static MonoBehaviour[] Behaviours ()
		{
			return GameObject.Active ().SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToArray ();
		}

		static IEnumerable<MonoBehaviour> Live ()
		{
			return Behaviours ().Where (b => b.started && b.enabled && b.gameObject.activeSelf && b);
		}

		static void Each (string method)
		{
			foreach (MonoBehaviour b in Live ())
				Call (b, method, null);
		}

		internal static void Step (Coroutine c)
		{
			bool more;
			try {
				more = c.routine.MoveNext ();
			} catch (Exception e) {
				Debug.LogError (e);
				more = false;
			}
			if (!more) {
				routines.Remove (c);
				return;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.resumeFrame = frame + 1;
			c.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
		}

		// Calls the method of that name, public or not, with the value where it takes one; as Unity,
		// logs what it throws and goes on.
		internal static bool Call (Component target, string name, object value)
		{
			MethodInfo method = null;
			for (Type t = target.GetType (); method == null && t != null; t = t.BaseType)
				method = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault (m => m.Name == name && m.GetParameters ().Length <= 1);
			if (method == null)
				return false;
			try {
				method.Invoke (target, method.GetParameters ().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Debug.LogError (e.InnerException);
			}
			return true;
		}
	}
}
