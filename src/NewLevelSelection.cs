/*
 * Draws a level-selection screen with Unity's immediate-mode GUI, scaled from a fixed 1024x728
 * layout to the real screen size. Start reads how many levels are unlocked from PlayerPrefs,
 * writing 1 on first run so level one is always open. Each OnGUI pass draws eight level buttons in
 * two rows of four and draws the locked style for every level above the unlocked count. Clicking
 * an open level stores its number under "LevelSelected" and loads the GamePlay scene; the back
 * button loads NewMenu.
 */
using UnityEngine;

public class NewLevelSelection : MonoBehaviour
{
	
	/// <summary>
	/// Per-axis factor from layout units to screen pixels, recomputed every OnGUI pass so a
	/// resolution change takes effect at once.
	/// </summary>
	private Vector3 scale;
	private float originalWidth  = 1024f;  // define here the original resolution
	private float originalHeight = 728f; 

	public GUIStyle levelstyle1,levelstyle2,levelstyle3,levelstyle4,levelstyle5,levelstyle6,levelstyle7,levelstyle8;
	/// <summary>
	/// Level n is playable only when this is at least n.
	/// </summary>
	int completedlevels;
	public GUIStyle lockedstyle;
	public Texture level_bg;
		public Texture levels;
		public GUIStyle backbtn;
	
	void Start()
	{
		// GetInt yields 0 when the key has never been written.
		completedlevels=	PlayerPrefs.GetInt("StagCompletedLevels");
		Debug.Log("completedlevels :" + PlayerPrefs.GetInt("StagCompletedLevels"));
		// A stored 0 means first run, so level one is unlocked and saved back.
		if(completedlevels==0)
		{
			PlayerPrefs.SetInt("StagCompletedLevels",1);
			completedlevels=1;
		}
	}
	
	void OnGUI()
	{
	
		// Example: a 2048x1456 screen gives scale (2, 2), so the 107-unit button at (220, 250) is
		// drawn 214 pixels wide at (440, 500).
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
	
			// From here on, every Rect is in layout units rather than screen pixels.
			GUI.DrawTexture(new Rect(0,0,originalWidth,originalHeight),level_bg);
		
		GUI.DrawTexture(new Rect(125,100,730,519),levels);
	
		// Level one has no unlock check and is always clickable.
		if(GUI.Button(new Rect(220,250,107,107),string.Empty,levelstyle1))
		{
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			PlayerPrefs.SetInt("LevelSelected",1);
			Debug.Log("A" +Application.loadedLevelName);
			Application.LoadLevel("GamePlay");
			
		}
        if (completedlevels >= 2)
        {
            if (GUI.Button(new Rect(355, 250, 107, 107), string.Empty, levelstyle2))
            {
                PlayerPrefs.SetInt("LevelSelected", 2);
                Application.LoadLevel("GamePlay");
            }
        }
        else
        {
            // The click result is discarded, so a locked level is drawn but cannot be selected.
            GUI.Button(new Rect(355, 250, 107, 107), string.Empty, lockedstyle);
        }
        if (completedlevels >= 3)
        {
            if (GUI.Button(new Rect(495, 250, 107, 107), string.Empty, levelstyle3))
            {
                PlayerPrefs.SetInt("LevelSelected", 3);
                Application.LoadLevel("GamePlay");
            }
        }
        else
        {
            GUI.Button(new Rect(495, 250, 107, 107), string.Empty, lockedstyle);
        }
        if (completedlevels >= 4)
        {
            if (GUI.Button(new Rect(645, 250, 107, 107), string.Empty, levelstyle4))
            {
                PlayerPrefs.SetInt("LevelSelected", 4);
                Application.LoadLevel("GamePlay");
            }
        }
        else
        {
            GUI.Button(new Rect(645, 250, 107, 107), string.Empty, lockedstyle);
        }
        if (completedlevels >= 5)
        {
            if (GUI.Button(new Rect(220, 400, 107, 107), string.Empty, levelstyle5))
            {
                PlayerPrefs.SetInt("LevelSelected", 5);
                Application.LoadLevel("GamePlay");
            }
        }
        else
        {
            GUI.Button(new Rect(220, 400, 107, 107), string.Empty, lockedstyle);
        }
        if (completedlevels >= 6)
        {
            if (GUI.Button(new Rect(355, 400, 107, 107), string.Empty, levelstyle6))
            {
                PlayerPrefs.SetInt("LevelSelected", 6);
                Application.LoadLevel("GamePlay");
            }
        }
        else
        {
            GUI.Button(new Rect(355, 400, 107, 107), string.Empty, lockedstyle);
        }
        if (completedlevels >= 7)
        {
            if (GUI.Button(new Rect(495, 400, 107, 107), string.Empty, levelstyle7))
            {
                PlayerPrefs.SetInt("LevelSelected", 7);
                Application.LoadLevel("GamePlay");
            }
        }
        else
        {
            GUI.Button(new Rect(495, 400, 107, 107), string.Empty, lockedstyle);
        }
        if (completedlevels >= 8)
        {
            if (GUI.Button(new Rect(645, 400, 107, 107), string.Empty, levelstyle8))
            {
                PlayerPrefs.SetInt("LevelSelected", 8);
                Application.LoadLevel("GamePlay");
            }
        }
        else
        {
            GUI.Button(new Rect(645, 400, 107, 107), string.Empty, lockedstyle);
        }

        // The back button is drawn on every pass regardless of progress.
        if (GUI.Button(new Rect(30, 0, 81, 81), string.Empty, backbtn))
        {
            Application.LoadLevel("NewMenu");
        }
	
		// Restores the saved matrix so later GUI drawing is not scaled by this screen.
		GUI.matrix = svMat; 
	}
	
}
