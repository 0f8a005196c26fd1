/*
 * Compares the shared death count with the configured total. On a match it enables the jail
 * object's Animator, and four seconds later it sets GUI_Controller.missionsuccess.
 */
using UnityEngine;
using System.Collections;

public class CastleUnderTotalEnemies : MonoBehaviour 
{
	public int castleundertotalenemies = 0;
	public static int castledeadenemies = 0;
    public GameObject Jailobject;
	bool once = false;
	
	void Awake()
	{
		GUI_Controller.missionsuccess = false;
		// Static fields outlive scene loads, so the count is reset here.
		castledeadenemies = 0;
	}
	// Use this for initialization
	void Start () 
	{
		GUI_Controller.missionsuccess = false;
		once = false;
	
	}
	
	// Update is called once per frame
	void Update () 
	{ 
		// The test uses equality, so a total of 0 matches on the first frame; once stops it from
		// firing again.
		if(castledeadenemies == castleundertotalenemies && !once)
		{
		 	Jailobject.GetComponent<Animator>().enabled = true;
		 	StartCoroutine (WaitforSeconds());
			once = true;
			Debug.Log(GUI_Controller.missionsuccess + " bhai bol");
		}

	}
	IEnumerator WaitforSeconds()
	{
		 yield return new WaitForSeconds(4);
		 GUI_Controller.missionsuccess = true;

	}

}
