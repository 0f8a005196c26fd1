/*
 * Only holds two static bool flags for other scripts to share.
 */
using UnityEngine;

public class EnemyAI : MonoBehaviour
{
	public static bool testing;
	public static bool castledog_run;
}
