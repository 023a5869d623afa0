/*
 * Draws a centred "Select Race" window of eight track thumbnails, each covered by a label-less
 * button that loads a scene by build index and then disables this component. Pressing O also hides
 * the window.
 */
using UnityEngine;

[System.Serializable]
public class SceneSelect : MonoBehaviour
{
	public Texture XSR2_L1_Normal;
	public Texture XSR2_L1_Reverse;
	public Texture XSR2_L2_Normal;
	public Texture XSR2_L2_Reverse;
	public Texture XSR2_L3_Normal;
	public Texture XSR2_L3_Reverse;
	public Texture XSR2_L4_Normal;
	public Texture XSR2_L4_Reverse;
	
	public GUISkin guiSkin;
	
	public virtual void OnGUI ()
	{
		GUI.skin = guiSkin;
		
		// The 700×280 window is centred by subtracting half its size from the screen centre; id 1
		// must differ from any other GUI.Window drawn at the same time.
		GUI.Window( 1, new Rect(Screen.width/2-350, Screen.height/2-140, 700, 280), WindowFunction, "Select Race" );
		
		// Acts on key release; turning enabled off stops OnGUI, so the window is no longer drawn.
		if(Input.GetKeyUp(KeyCode.O))
		enabled = false;
	}
	
	public virtual void WindowFunction (int windowID)
	{
		// Thumbnails are 160×90 in two rows of four; columns start at 12, 184, 356 and 528, a
		// 172-px step leaving 12-px gaps, and rows at y 45 and 146.
		GUI.DrawTexture(new Rect(12, 45, 160, 90), XSR2_L1_Normal);
		// The empty-labelled button covers the same rect and is drawn after the texture, so the
		// picture itself acts as the click area.
		if(GUI.Button(new Rect(12, 45, 160, 90), string.Empty))
		{
			// Build indices run 2 to 9 across the eight buttons in reading order, each paired with
			// the texture at the same position.
			Application.LoadLevel(2); 
			enabled = false;
		}
		
		
		GUI.DrawTexture(new Rect(184, 45, 160, 90), XSR2_L1_Reverse);
		if(GUI.Button(new Rect(184, 45, 160, 90), string.Empty))
		{
			Application.LoadLevel(3);
			enabled = false;
		}
		
		
		GUI.DrawTexture(new Rect(356, 45, 160, 90), XSR2_L2_Normal);
		if(GUI.Button(new Rect(356, 45, 160, 90), string.Empty))
		{
			Application.LoadLevel(4); 
			enabled = false;
		}
		
		
		GUI.DrawTexture(new Rect(528, 45, 160, 90), XSR2_L2_Reverse);
		if(GUI.Button(new Rect(528, 45, 160, 90), string.Empty))
		{
			Application.LoadLevel(5); 
			enabled = false;
		}
		
		
		
		
		GUI.DrawTexture(new Rect(12, 146, 160, 90), XSR2_L3_Normal);
		if(GUI.Button(new Rect(12, 146, 160, 90), string.Empty))
		{
			Application.LoadLevel(6); 
			enabled = false;
		}
		
		
		
		
		GUI.DrawTexture(new Rect(184, 146, 160, 90), XSR2_L3_Reverse);
		if(GUI.Button(new Rect(184, 146, 160, 90), string.Empty))
		{
			Application.LoadLevel(7); 
			enabled = false;
		}
		
		
		GUI.DrawTexture(new Rect(356, 146, 160, 90), XSR2_L4_Normal);
		if(GUI.Button(new Rect(356, 146, 160, 90), string.Empty))
		{
			Application.LoadLevel(8);
			enabled = false;
		}
		
		
		GUI.DrawTexture(new Rect(528, 146, 160, 90), XSR2_L4_Reverse);
		if(GUI.Button(new Rect(528, 146, 160, 90), string.Empty))
		{
			Application.LoadLevel(9); 
			enabled = false;
		}
		
		
	}
	
}
