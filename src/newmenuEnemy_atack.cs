using UnityEngine;

public class newmenuEnemy_atack : MonoBehaviour {

	public bool attack ;
	public GameObject showenemy;
	// Use this for initialization
	void Start () {
		showenemy = GameObject.Find ("showcasemenuEnemyAnim");
	}
	
	// Update is called once per frame
	void Update () {
		attack = true;
		// Sends shooting every frame. showcasemenuEnemyAnim must exist when Start runs.
		showenemy.SendMessage ("shooting", true);
		Debug.Log ("shootingggg");
	}
}
