using UnityEngine;

/// <summary>
/// Triggers player placement at scene start.
/// </summary>
public class GameStart : MonoBehaviour
{

	public GameObject[] Levels;
	// Use this for initialization
	void Awake ()
	{
	
	}
	void Start ()
	{
		// Only a "Levelup" of 0 places the player here; other levels are not placed by this
		// script.
		if (PlayerPrefs.GetInt ("Levelup") == 0)
			GameObject.Find ("GameManager").SendMessage ("playerPosition");
	}
	
}
