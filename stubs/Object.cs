// Stand-in for Unity 4's scene objects (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): not Unity, a plain in-memory scene that a host runs through UnityHost.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool alive { get { return !destroyed; } }

		// As in Unity, a destroyed object is false and equals null.
		public static implicit operator bool (Object o)
		{
			return !ReferenceEquals (o, null) && o.alive;
		}

		public static bool operator == (Object a, Object b)
		{
			bool aNull = !a, bNull = !b;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return this == other as Object;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		// Only whole objects are destroyed here, at the end of the frame in which delay runs out.
		public static void Destroy (Object obj, float t = 0f)
		{
			GameObject go = obj as GameObject;
			if (go)
				UnityHost.destroys.Add (new KeyValuePair<GameObject, float> (go, Time.time + t));
		}

		// Copies a GameObject as a prefab is copied: "name(Clone)" with copies of its components.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// An original that is not a GameObject throws InvalidCastException here. Unity also
			// clones a component or any other Object.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			copy.components.Clear ();
			foreach (Component c in source.components) {
				Component clone = (Component)c.MemberwiseClone ();
				clone.gameObject = copy;
				MonoBehaviour behaviour = clone as MonoBehaviour;
				if (behaviour != null)
					behaviour.awoken = behaviour.started = false;
				copy.components.Add (clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			AddComponent<Transform> ();
			UnityHost.scene.Add (this);
		}

		public bool activeSelf { get; internal set; }

		public Transform transform { get { return GetComponent<Transform> (); } }

		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public void SetActive (bool value)
		{
			activeSelf = value;
			if (!value)
				UnityHost.routines.RemoveAll (r => r.owner.gameObject == this);
		}

		// The stand-in's scene is flat: an object has no children to reach.
		public void SetActiveRecursively (bool state)
		{
			SetActive (state);
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		// The class of that name in the loaded assemblies, as Unity 4 finds it.
		public Component AddComponent (string className)
		{
			Type type = AppDomain.CurrentDomain.GetAssemblies ().Select (a => a.GetType (className)).FirstOrDefault (t => t != null && t.IsSubclassOf (typeof(Component)));
			return type == null ? null : AddComponent (type);
		}

		Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () where T : Component
		{
			return components.OfType<T> ().ToArray ();
		}

		// As Unity, sends nothing to an inactive object and logs a message that no component takes.
		public void SendMessage (string methodName, object value = null)
		{
			if (!activeSelf)
				return;
			bool received = false;
			foreach (Component c in components.ToArray ())
				received |= UnityHost.Call (c, methodName, value);
			if (!received)
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
		}

		internal static GameObject[] Active ()
		{
			return UnityHost.scene.Where (g => g.activeSelf && g).ToArray ();
		}

		public static GameObject Find (string name)
		{
			return Active ().FirstOrDefault (g => g.name == name);
		}

		public static GameObject FindWithTag (string tag)
		{
			// A tag that is not defined just finds nothing here, unlike Unity, which throws.
			return Active ().FirstOrDefault (g => g.tag == tag);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return FindWithTag (tag);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Active ().Where (g => g.tag == tag).ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		internal override bool alive { get { return !destroyed && gameObject.alive; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public Transform transform { get { return gameObject.transform; } }

		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public Animation animation { get { return GetComponent<Animation> (); } }

		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		public T[] GetComponents<T> () where T : Component
		{
			return gameObject.GetComponents<T> ();
		}

		public void SendMessage (string methodName, object value = null)
		{
			gameObject.SendMessage (methodName, value);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke (string methodName, float time)
		{
			UnityHost.invokes.Add (new Invocation { owner = this, method = methodName, due = Time.time + time });
		}

		// Runs the routine to its first yield at once; the frame resumes it from there.
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			// Nothing checks activeSelf here. Unity refuses to start a coroutine on an inactive
			// object and logs an error.
			Coroutine coroutine = new Coroutine { owner = this, routine = routine };
			UnityHost.routines.Add (coroutine);
			UnityHost.Step (coroutine);
			return coroutine;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value.x, value.y, value.z); } }

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void LookAt (Transform target)
		{
			rotation = Quaternion.LookRotation (target.position - position);
		}

		public void Rotate (Vector3 eulerAngles)
		{
			rotation = rotation * Quaternion.Euler (eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}
	}
}
