using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts from an empty scene and no PlayerPrefs: the stand-in's state is static.
public abstract class Scene
{
	protected Scene ()
	{
		UnityHost.Clear ();
		PlayerPrefs.DeleteAll ();
	}

	protected static T Add<T> (string name) where T : Component
	{
		return new GameObject (name).AddComponent<T> ();
	}
}
