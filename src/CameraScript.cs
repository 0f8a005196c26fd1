using UnityEngine;

/// <summary>
/// Smooth follow camera: chases the target's yaw and height with damping while holding a fixed
/// horizontal distance.
/// </summary>
public class CameraScript : MonoBehaviour {
	
	// The target we are following
	public Transform target;
	public float distance = 10.0f;
	public float height = 3.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;

	void Start(){
		// Only the object named "ActionCamera" retargets itself to the tagged arrow; any other
		// instance keeps its assigned target.
		if(gameObject.name == "ActionCamera")
		target = GameObject.FindWithTag("arrow").transform;
	}

	/// <summary>
	/// Called again after a new arrow exists, because the target found in Start belongs to an
	/// earlier arrow.
	/// </summary>
	public void assignTransform(){
		if(gameObject.name == "ActionCamera")
		target = GameObject.FindWithTag("arrow").transform;	
	}

	// Update is called once per frame
	void LateUpdate () {
		// Early out if we don't have a target
		if (!target)
			return;
		
		// Calculate the current rotation angles
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane
		transform.position = target.position;
		// Places the camera "distance" units behind the damped yaw, ignoring the target's pitch.
		transform.position -= currentRotation * Vector3.forward * distance;
		
		// Set the height of the camera
		Vector3 v = transform.position;
		v.y = currentHeight;
		transform.position = v;
		
		// Always look at the target
		transform.LookAt (target);
	}
}
