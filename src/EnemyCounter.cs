using UnityEngine;

public class EnemyCounter : MonoBehaviour
{
	public static bool collidedToDoor;
}
