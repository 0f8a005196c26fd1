using UnityEngine;

/// <summary>
/// Game-wide GUI state flags shared by the HUD scripts.
/// </summary>
public class GUI_Controller : MonoBehaviour
{
	public static bool missionsuccess;
	public static bool gameover;
	public static bool pause;
	public static bool pausehide_btn;
	public static bool camerabtn;
}
