// Stand-in for Unity 4's engine services (Time, Input, Application, PlayerPrefs, Debug, Screen, GUI,
// Handheld) and its plain parts (sound, animation, renderer, terrain, assets): not Unity. Nothing is
// rendered or heard; each part keeps what it was told so that a host can read it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { Escape = 27 }

	public enum WrapMode { Once = 1 }

	public enum AndroidActivityIndicatorStyle { Large = 0 }

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
		// The frames' unscaled lengths added up.
		public static float realtimeSinceStartup;
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key)
		{
			return UnityHost.keysDown.Contains (key);
		}

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && UnityHost.clickNow != null;
		}
	}

	// A host sets loadedLevel and loadedLevelName for the scene it built; loads are only asked for.
	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName = "";

		public static void LoadLevel (int index)
		{
			UnityHost.LevelAsked = index;
		}

		public static void LoadLevel (string name)
		{
			UnityHost.LevelAsked = name;
		}

		public static void LoadLevelAsync (int index)
		{
			UnityHost.LevelAsked = index;
		}

		public static void OpenURL (string url)
		{
			UnityHost.URLOpened = url;
		}

		public static void Quit ()
		{
			UnityHost.QuitAsked = true;
		}
	}

	// Kept in memory for the process.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key)
		{
			object value;
			return prefs.TryGetValue (key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt (string key, int value)
		{
			prefs [key] = value;
		}

		public static float GetFloat (string key)
		{
			object value;
			return prefs.TryGetValue (key, out value) && value is float ? (float)value : 0;
		}

		public static void SetFloat (string key, float value)
		{
			prefs [key] = value;
		}

		public static void DeleteAll ()
		{
			prefs.Clear ();
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogError (object message)
		{
			Console.WriteLine ("Error: " + message);
		}
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;

		// True in the frame of a tap inside the button as GUI.matrix maps it to the screen.
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			if (UnityHost.clickNow == null)
				return false;
			Vector2 p = UnityHost.clickNow.Value;
			Vector3 a = matrix.MultiplyPoint3x4 (new Vector3 (position.x, position.y, 0));
			Vector3 b = matrix.MultiplyPoint3x4 (new Vector3 (position.x + position.width, position.y + position.height, 0));
			return p.x >= Math.Min (a.x, b.x) && p.x <= Math.Max (a.x, b.x) && p.y >= Math.Min (a.y, b.y) && p.y <= Math.Max (a.y, b.y);
		}

		public static void Label (Rect position, string text, GUIStyle style)
		{
			UnityHost.Labels.Add (text);
		}

		public static void DrawTexture (Rect position, Texture image)
		{
			UnityHost.Textures.Add (image);
		}
	}

	// The device's activity indicator: nothing to show here.
	public static class Handheld
	{
		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style)
		{
		}

		public static void StartActivityIndicator ()
		{
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Texture : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class GUIStyle
	{
	}

	public class Collider : Component
	{
	}

	public class CharacterController : Collider
	{
	}

	public class Animator : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		// The clip last given to PlayOneShot.
		public AudioClip lastClip { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}

		public void Pause ()
		{
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip)
		{
			lastClip = clip;
		}
	}

	// Plays one clip at a time, by name, until it is stopped.
	public class Animation : Behaviour
	{
		string playing;
		public WrapMode wrapMode;

		public void Play (string animation)
		{
			playing = animation;
		}

		public void Stop (string name)
		{
			if (playing == name)
				playing = null;
		}

		public bool IsPlaying (string name)
		{
			return playing == name;
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();

		public void SetTextureOffset (string propertyName, Vector2 offset)
		{
			offsets [propertyName] = offset;
		}

		public Vector2 GetTextureOffset (string propertyName)
		{
			Vector2 offset;
			offsets.TryGetValue (propertyName, out offset);
			return offset;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	// Flat ground at the height a host sets.
	public class Terrain : Behaviour
	{
		public float height;

		public static Terrain activeTerrain {
			get { return GameObject.Active ().Select (g => g.GetComponent<Terrain> ()).FirstOrDefault (t => t); }
		}

		public float SampleHeight (Vector3 worldPosition)
		{
			return height;
		}
	}
}
