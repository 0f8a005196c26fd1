/*
 * Exposes a single Transform field that can be assigned in the Unity inspector.
 */
using UnityEngine;

public class NearestEnemyLokatPlayer : MonoBehaviour {
	public Transform Nearestarrwpoint;
	
	void Start() {

	}

	void Update() {
		
	}	
}
