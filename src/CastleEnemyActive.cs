/*
 * Hides six archers at start and shows them in groups of three when this trigger meets a tagged
 * object. Active1 and Active3 show archers 10 to 12; Active2 and Active4 show archers 7 to 9.
 */
using UnityEngine;

public class CastleEnemyActive : MonoBehaviour {
	public GameObject archer7;
	public GameObject archer8;
	public GameObject archer9;
	public GameObject archer10;
	public GameObject archer11;
	public GameObject archer12;
	// Use this for initialization
	void Start () {
	   archer7.SetActive(false);
	   archer8.SetActive(false);
	   archer9.SetActive(false);
	   archer10.SetActive(false);
	   archer11.SetActive(false);
	   archer12.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		// Each tag is compared separately, so entering a zone again only repeats its activation
		// and never hides an archer.
		if(other.gameObject.tag == "Active1")
		{
			Debug.Log("active11111");
			archer10.SetActive(true);
			archer11.SetActive(true);
			archer12.SetActive(true);

		}
		if(other.gameObject.tag == "Active2")
		{
			Debug.Log("active12222");
			archer7.SetActive(true);
			archer8.SetActive(true);
			archer9.SetActive(true);
			
		   
		}
		if(other.gameObject.tag == "Active3")
		{
			Debug.Log("active333");
			archer10.SetActive(true);
			archer11.SetActive(true);
			archer12.SetActive(true);
		  
		}
		if(other.gameObject.tag == "Active4")
		{
			Debug.Log("active444");
			archer7.SetActive(true);
			archer8.SetActive(true);
			archer9.SetActive(true);
		   
		}

	}


}
