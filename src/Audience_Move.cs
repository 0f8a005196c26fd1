/*
 * Walks this object back and forth between two points, with number choosing the leg: 1 heads for
 * point2 and 2 heads for point1. A leg ends once the player transform comes within 1 unit of that
 * point.
 */
using UnityEngine;

public class Audience_Move : MonoBehaviour {
	public Transform point1;
	public Transform point2;
	public Transform player;
	public int number;
	public float distance;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		distance=(player.position -point2.position).magnitude;
				   Debug.Log("walker 1");
				if(number == 1)
				{
						if(distance > 1)
						{
				   				Debug.Log("walker");
									player.LookAt(point2);
									Vector3 relativePos = point2.position - transform.position;
							                  Quaternion rotation = Quaternion.LookRotation(relativePos);
						          	// Slerp with a deltaTime factor turns only part of the way
						          	// each frame, so the heading eases toward the point; the
						          	// object then moves forward at 1 unit per second.
						          	transform.rotation = Quaternion.Slerp (transform.rotation, rotation, 1f * Time.deltaTime);
											transform.position += transform.forward*1*Time.deltaTime;
						}
						else if(distance < 1)
						{
								number = 2;
						}
				}
			    // The distance is measured again against point1; if the first branch just set
			    // number to 2, this branch runs in the same frame.
			    distance=(player.position -point1.position).magnitude;
				if(number == 2)
				{
						if(distance > 1)
						{
								Debug.Log("walker");
									player.LookAt(point1);
									Vector3 relativePos = point1.position - transform.position;
							                  Quaternion rotation = Quaternion.LookRotation(relativePos);
						            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, 1f* Time.deltaTime);
											transform.position += transform.forward*1*Time.deltaTime;
						}
						else if(distance < 1)
						{
								number = 1;
						}
				}
	}
}
