/*
 * Plays a scripted ride: the AI rider follows the Points waypoints in order while the playable
 * player, GUI and timer are hidden. Each frame it snaps to the terrain, then chooses from its
 * distance to the current waypoint whether to turn only, turn and move, or advance. After the last
 * waypoint it plays the dismount animation once and, three seconds later, hands control to the
 * player.
 */
using UnityEngine;
using System.Collections;

public class PlayerAI : MonoBehaviour
{
	float next;

	public GameObject Player;
	public GameObject AiPlayer;
	public GameObject GUI;
	public GameObject Hint;
	public GameObject Timer;

	private Transform targetobj;
	public float stop;
	public float moveSpeed = 3f;
	public int rotationSpeed = 120;
	public float range = 100;
	public float range2 = 100;
	public float enemyStopingDistance=9.8f;
	
	public Transform myTransform;
	public Transform myTransformArcher;
	public GameObject[] Points;
	public GameObject currentPoint;
	public float deerSpeed;

	int index;
	public bool inPlayerInRange;
	bool is_off;
	public bool isFound;
	public int tempIndex;
	
	// Use this for initialization
	void Start ()
	{

		if (PlayerPrefs.GetInt ("sound") == 1) {
			gameObject.audio.Play();
		}
		Player.SetActive (false);
		AiPlayer.SetActive (true);
		GUI.SetActive (false);
		Timer.SetActive (false);

		myTransform = gameObject.transform;
		index = 0;
		currentPoint = Points [index];
		targetobj = currentPoint.transform;


		Hint.SetActive (true);

		is_off = false;
	}
	
	// Update is called once per frame
	void Update ()
	{


		//get players Y value from terrainY
		Vector3 temp = transform.position;
		// SampleHeight is measured from the terrain's own position, so the terrain's y is added to
		// get a world height.
		temp.y = Terrain.activeTerrain.SampleHeight (transform.position) + Terrain.activeTerrain.transform.position.y;
		transform.position = temp;




		float dis = Vector3.Distance (myTransform.position, targetobj.position);
		float dis2 = Vector3.Distance (myTransform.position, GameObject.FindWithTag ("Player").transform.position);

		// Distance bands: between range and range2 the rider only turns; between stop and range it
		// turns and moves unless isFound is set; within stop it advances. With stop 5, a distance
		// of 50 moves the rider forward.
		if (dis <= range2 && dis >= range) {
			myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (targetobj.position - myTransform.position), rotationSpeed * Time.deltaTime);
		} else if (dis <= range && dis > stop && !isFound) {
			               
			            myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (targetobj.position - myTransform.position), rotationSpeed * Time.deltaTime);
			            myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
		}else if(dis <= stop) {
			
			// Index advances one waypoint per arrival; at the last one it stays put.
			if(index < Points.Length -1 ){
				index ++;
				tempIndex = index;
				currentPoint = Points[index];
				targetobj = currentPoint.transform;
				myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (targetobj.position - myTransform.position), rotationSpeed * Time.deltaTime);
			}else{
				myTransform.animation.Play ("horseIdle");
				gameObject.audio.Stop();

				// is_off keeps the dismount animation and Wait from repeating while Update keeps
				// landing in this branch.
				if (!is_off) {
					is_off = true;
					myTransformArcher.animation.wrapMode = WrapMode.Once;
					myTransformArcher.animation.Play("archerHorseGetOff");
					Wait ();
				}

			}			
		} 
	}

	public void Wait(){
		
		StartCoroutine (Delay ());
		
	}

	IEnumerator Delay(){
		yield return new WaitForSeconds (3f);

		Hint.SetActive (false);
		
		Player.SetActive (true);
		GUI.SetActive (true);
		AiPlayer.SetActive (false);
		Timer.SetActive (true);
		
	}


}
