/*
 * Keeps a shared enable flag and a counter for an arrow camera; cameradisables hands the view back
 * to the main camera, hides this object and moves it to a fixed cube.
 */
using UnityEngine;

public class ArrowCamera : MonoBehaviour {
	public static bool enable;
	public Vector3 testing;
	public int i;
	// Use this for initialization
	void Start () 
	{
		i = 1;
		enable = true;
	}
	
	// Update is called once per frame
	void Update () {
		// Wraps the counter back to 1, so it cycles from 1 to 12.
		if(i == 13)
		{
			i = 1;
		}
		testing = this.gameObject.transform.position;

		if(enable)
		{
		}
		if(!enable)
		{

		}
	}
	void cameradisables()
	{
		i++;
		enable = false;
		Invoke("WaitTwoSeconds",0);
		GameObject.FindWithTag("MainCamera").SetActive(true);
		gameObject.SetActive(false);
		transform.position = GameObject.Find ("ArrowCameraStaticCube").transform.position;
	}
	void WaitTwoSeconds()
	{
		enable = true;
	
	}

}
