/*
 * Kills this enemy when an object named shortSword enters its trigger while the player plays
 * swordStrike2. It then spawns blood and death objects at its position and destroys itself shortly
 * after.
 */
using UnityEngine;

public class CastelUnderEnemyDeath_withsord : MonoBehaviour 
{
	public GameObject CastleUnderEnemy_deathObject;
	bool EnemyundercastelInstantiate = false;
	public GameObject castleunderenemyblod;
	public Transform player;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			 
	}
	void OnTriggerEnter(Collider col)
	{
		 
			if(col.transform.name == "shortSword" && !EnemyundercastelInstantiate && player.transform.animation.IsPlaying("swordStrike2"))
			{
			   		// The flag is set first, so a second overlap before destruction cannot spawn
			   		// another pair of objects.
			   		EnemyundercastelInstantiate=true;
				 	Destroy(gameObject,0.01f);
					Instantiate(castleunderenemyblod,gameObject.transform.position,gameObject.transform.localRotation);
					Instantiate(CastleUnderEnemy_deathObject,transform.position,transform.rotation);


			}
	}
}
