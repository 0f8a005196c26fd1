using UnityEngine;

public class castle_dog : MonoBehaviour {
	public int num1;
	public Transform dog_castle_1,dog_castle_2,dog_castle_3,dog_castle_4;
	public Transform player;
	public float distance;
	public static bool castledog_run;
	public GameObject dragonshow;
	// Use this for initialization
	void Start () {
		// Runs before any Update, so the dragon starts hidden and the shared flag starts false.
		dragonshow.SetActive (false);
		castledog_run = false;
	
	}
	
	// Update is called once per frame
	void Update () {

	}
}
