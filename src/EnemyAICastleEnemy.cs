/*
 * Only holds one static bool flag for other scripts to share.
 */
using UnityEngine;

public class EnemyAICastleEnemy : MonoBehaviour
{
	public static bool castleenemy_run;
}
