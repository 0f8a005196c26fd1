using UnityEngine;

public class CastleEnemyDieAnimation : MonoBehaviour {
	
	public AudioClip castleenemydeathsound;
	// Use this for initialization
	void Start () {
			// Each spawned death object adds one to the castle kill count.
			CastleUnderTotalEnemies.castledeadenemies ++;
			audio.PlayOneShot(castleenemydeathsound);
			animation.Play("die1");
	}
	
	// Update is called once per frame
	void Update () {
	 }
}
