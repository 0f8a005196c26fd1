using UnityEngine;

public class Castleunder_dorcolide : MonoBehaviour {

	// Use this for initialization
	void Start ()
	 {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.transform.tag=="Player")
		{
		  // Static flag; nothing in this script ever clears it.
		  EnemyAICastleEnemy.castleenemy_run=true;
		}
	}

}
