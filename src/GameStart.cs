/*
 * At scene start, asks the GameManager object to place the player.
 */
using UnityEngine;

public class GameStart : MonoBehaviour
{

	public GameObject[] Levels;
	// Use this for initialization
	void Awake ()
	{
	
	}
	void Start ()
	{
		GameObject.Find ("GameManager").SendMessage ("playerPosition");
	}
	
}
