using UnityEngine;

public class camera_lockat : MonoBehaviour {
	public Transform camerapoint;
	public Transform cameramove;
	public float distance;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns to face camerapoint again every frame, so a moving target stays centred.
		cameramove.LookAt (camerapoint);
			}
}
