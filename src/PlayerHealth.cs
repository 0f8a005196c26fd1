/*
 * Only holds the static playerhealth_hide flag for other scripts to share.
 */
using UnityEngine;

public class PlayerHealth : MonoBehaviour
{
	public static bool playerhealth_hide;
}
