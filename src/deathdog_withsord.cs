/*
 * When a collider named shortSword enters this dog's trigger while the player's animation is
 * playing swordStrike2, the dog spawns a blood effect and a death object at its own position and
 * destroys itself.
 */
using UnityEngine;
public class deathdog_withsord : MonoBehaviour {
	public GameObject dog_deathObject;
	bool dogInstantiate;
	public GameObject dogblod;
	public Transform player;
	// Use this for initialization
	void Start () {
		dogInstantiate=false;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col){		
		
		
		if (col.transform.name == "shortSword"  && !dogInstantiate && player.transform.animation.IsPlaying("swordStrike2")) {
			dogInstantiate=true;
			Destroy (this.gameObject,0f);	
			Debug.Log(col.transform.name);
			Instantiate(dogblod,gameObject.transform.position,gameObject.transform.localRotation);
			 Instantiate (dog_deathObject, transform.position, transform.rotation);
				
		}
	}
}
