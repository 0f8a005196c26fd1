/*
 * Only holds the static Crosshairshow flag for other scripts to share.
 */
using UnityEngine;

public class Gun : MonoBehaviour
{
	public static bool Crosshairshow;
}
