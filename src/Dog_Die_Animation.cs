using UnityEngine;

public class Dog_Die_Animation : MonoBehaviour {
	public AudioClip dogdeathsound;
	// Use this for initialization
	void Start () 
	{

	
	  // Runs once on spawn: sets EnemyAI flags and plays the death animation and sound.
	  EnemyAI.testing = true;
	  animation.Play("death");
	  audio.PlayOneShot(dogdeathsound);
	  EnemyAI.castledog_run=true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
