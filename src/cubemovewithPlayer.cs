using UnityEngine;

public class cubemovewithPlayer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
				// Needs an object named Player in the scene, or Find returns null and this throws.
				transform.position = GameObject.Find ("Player").transform.position;
		
		}
}
