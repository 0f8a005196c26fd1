using UnityEngine;

/// <summary>
/// Empty behaviour; attaching it adds no per-frame work or state.
/// </summary>
public class ArcherEnemyAtack : MonoBehaviour 
{

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
