/*
 * Only holds the static croshairhide flag for other scripts to share.
 */
using UnityEngine;

public class GameGUI : MonoBehaviour
{
	public static bool croshairhide;
}
