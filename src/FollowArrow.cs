using UnityEngine;

/// <summary>
/// Switches between the first-person camera and the arrow-following camera.
/// </summary>
public class FollowArrow : MonoBehaviour {

	public GameObject Camera;
	public GameObject FPSCamera;
	public Transform quiver;
	// Use this for initialization
	void Start () {
		Camera.SetActive (false);
		FPSCamera.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {



	}

	public void FollowCamera(){
		Camera.SetActive (true);
	}

	public void UnFollow(){
		Camera.SetActive (false);
		// Parks the follow camera at the quiver so the next follow does not start from the last
		// arrow's position.
		Camera.transform.position = quiver.transform.position;
	}

}
