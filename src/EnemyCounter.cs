/*
 * Sets the static collidedToDoor flag when anything tagged Player enters its trigger.
 */
using UnityEngine;

public class EnemyCounter : MonoBehaviour
{
	public static bool collidedToDoor;

	void OnTriggerEnter (Collider col)
	{
		if (col.transform.tag == "Player")
			collidedToDoor = true;
	}
}
