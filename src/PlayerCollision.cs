using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Keeps the player on the terrain and enables the switch-player button when a trigger is entered.
/// </summary>
public class PlayerCollision : MonoBehaviour {

	public Button btn_switch_player;

	// Update is called once per frame
	void Update () {
		//keep player on Y positon from Terrain located  player on the ground
		Vector3 temp = transform.position;
		temp.y = Terrain.activeTerrain.SampleHeight (transform.position) + Terrain.activeTerrain.transform.position.y;
		transform.position = temp;
	}

	//Note; collider control Only if player is in Range Then only Switch Player Button Enabled 
	//Note: Used as a Event system trough unity Code.
	void OnTriggerEnter (Collider collisionInfo)
	{

		// Any trigger enables it; nothing shown disables it on exit.
		btn_switch_player.enabled = true;



	}


	void OnTriggerExit (Collider collisionInfo)
	{
		
	}
}
