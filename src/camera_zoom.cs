/*
 * When an object named enemy_dead(Clone) or Dragon_Dead(Clone) appears, this script moves
 * Cameraenable 5 units above it and points it straight down at 90 degrees about x. It activates
 * the camera, then after 2 s hides it and destroys that object. The once flag blocks a new trigger
 * until the delayed reset runs. The enemy check comes first, so it wins when both objects exist.
 */
using UnityEngine;

public class camera_zoom : MonoBehaviour {
	public GUIStyle camerazoom;
	public GameObject Cameraenable;
	bool once;
	// Use this for initialization
	void Start () {
		Cameraenable.SetActive (false);
	
	}
	
	// Update is called once per frame
	void Update () {
		if (!once && GameObject.Find ("enemy_dead(Clone)")) {
						Cameraenable.transform.position = new Vector3 (GameObject.Find ("enemy_dead(Clone)").transform.position.x, GameObject.Find ("enemy_dead(Clone)").transform.position.y + 5, GameObject.Find ("enemy_dead(Clone)").transform.position.z);
			
			Cameraenable.transform.eulerAngles = new Vector3 (90, 0, 0);
						Cameraenable.SetActive (true);
			// Destroying the object in the delayed call keeps the Find check from firing again
			// after once resets.
			Invoke ("cameraDisabl",2);
						once = true;
				}
		if (!once && GameObject.Find ("Dragon_Dead(Clone)")) {
			Debug.Log ("DragnDead");
						Cameraenable.transform.position = new Vector3 (GameObject.Find ("Dragon_Dead(Clone)").transform.position.x, GameObject.Find ("Dragon_Dead(Clone)").transform.position.y + 5, GameObject.Find ("Dragon_Dead(Clone)").transform.position.z);
			
						Cameraenable.transform.eulerAngles = new Vector3 (90, 0, 0);
						Cameraenable.SetActive (true);
						Invoke ("cameraDisablDragon", 2);
						once = true;
				}
				
			}
	void cameraDisabl() {
		once = false;
		Cameraenable.SetActive (false);
		Destroy (GameObject.Find ("enemy_dead(Clone)"));
			}
	void cameraDisablDragon() {
		once = false;
		Cameraenable.SetActive (false);
		Destroy (GameObject.Find ("Dragon_Dead(Clone)"));
			}
}
