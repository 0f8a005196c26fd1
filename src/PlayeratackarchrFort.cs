/*
 * When an object whose tag contains "arow" enters this trigger, the archers tied to this pillar
 * are told to start shooting. The pillar is chosen by this GameObject's exact name, so the same
 * script can sit on each of four pillars and each one wakes only its own archer array.
 */
using UnityEngine;

public class PlayeratackarchrFort : MonoBehaviour {

	public Transform Player_transform_arowpoint;
	
	
	public GameObject[] CastleOneArchers;
	public GameObject[] CastletwoArchers;
	public GameObject[] CastlethreeArchers;
	public GameObject[] CastlefourArchers;

	Vector3[] enemiesPositions;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		
		

		
	}

	void OnTriggerEnter(Collider col){


		// Names are compared exactly, so a renamed pillar matches no branch and wakes no archers.
		if (col.transform.tag.Contains ("arow") && this.transform.name == "CastlePiller1") {
			for (int i =0; i< CastleOneArchers.Length; i++){
				CastleOneArchers [i].SendMessage ("shooting" , true);
			}
		}

		if (col.transform.tag.Contains ("arow") && this.transform.name == "CastlePiller2") {
			for (int i =0; i< CastletwoArchers.Length; i++){
				CastletwoArchers [i].SendMessage ("shooting" , true);
			}
		}
		if (col.transform.tag.Contains ("arow") && this.transform.name == "CastlePiller3") {
			for (int i =0; i< CastlethreeArchers.Length; i++){
				CastlethreeArchers [i].SendMessage ("shooting" , true);
			}
		}
		if (col.transform.tag.Contains ("arow") && this.transform.name == "CastlePiller4") {
			for (int i =0; i< CastlefourArchers.Length; i++){
				CastlefourArchers [i].SendMessage ("shooting" , true);
			}
		}

	}






}
