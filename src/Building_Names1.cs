/*
 * Looks up the Animal-tagged objects, the player and a cube once, and turns each showenemy toward
 * the cube. Each frame it then scans for the Animal nearest the player, and it publishes that
 * Animal's name in the static buildingName while clearing location.
 */
using UnityEngine;

public class Building_Names1 : MonoBehaviour {
	public GameObject[] buildings;
	public Transform Player_transform_arowpoint;
	
	public GameObject target;
	public GameObject player;
	public float distance;
	public GameObject[] gos;
 	public static string buildingName = "archer_enmy1";
	public static bool location = false;
	public GameObject[] showenemy;
	// Use this for initialization
	void Start () {
	
		target = GameObject.Find("cube1");
		// The list is gathered once, so Animals created later are never scanned.
		gos= GameObject.FindGameObjectsWithTag("Animal");
		player = GameObject.FindGameObjectWithTag("Player");

		for(int i=0;i<showenemy.Length;i++)
				{

						showenemy[i].transform.LookAt(target.transform);
				
				}  

		
	
	   
	}
	
	// Update is called once per frame
	void Update () {
		FindClosestEnemy();
	   
	}
	string FindClosestEnemy() {
									GameObject closest = null;
		                  			// Starting at infinity lets the first live Animal always
		                  			// become the closest.
		                  			float  distance2= Mathf.Infinity;
		                  			Vector3 position = player.transform.position;

		                  
		                   			foreach(GameObject go in gos) {
		                   				// An Animal destroyed since Start stays in gos.
		                   				if(!go)
		                   					continue;
		                   														Vector3 diff = go.transform.position - position;
		                   														// The squared distance keeps the same order without
		                   														// a square root; for example, offsets of 3 and 4
		                   														// compare as 9 and 16.
		                   														float  curDistance = diff.sqrMagnitude;
										           								 if (curDistance < distance2) {
			                                                    								closest = go;
			                                                    								distance2 = curDistance;
			                                                    								Debug.Log("closet distance");

						           								// This runs on every improvement, so a single scan
						           								// can send shooting to the showenemy objects several
						           								// times.
						           								for(int i=0;i<showenemy.Length;i++)
						           								{
		          																	 			showenemy[i].SendMessage("shooting",true);
		           																}
		                   														}
																			}
									// With no live Animal, the method returns null and leaves
									// buildingName unchanged.
									if(!closest)
										return null;
									               		 buildingName  = closest.transform.name;
														 location = false;
		                  					return closest.transform.name;
		                  }
}
