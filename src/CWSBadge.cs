/*
 * Draws two image buttons near the bottom-left corner, each under its own skin, and opens a web
 * page when one is clicked; ExecuteInEditMode makes it draw in the editor too.
 */
using UnityEngine;

[ExecuteInEditMode()] 
public class CWSBadge : MonoBehaviour
{
	public GUISkin cwsBadgeSkin;
	public Texture cwsBadge;
	
	public GUISkin btnTextureSkin;
	public Texture btnTexture;
	
    void OnGUI(){
		 GUI.skin = cwsBadgeSkin;
        if(GUI.Button(new Rect(5, Screen.height - 40, 128, 32), cwsBadge)){
            Application.OpenURL ("https://chrome.google.com/webstore/detail/x-speed-race/YOUR_CHROME_WEBSTORE_ITEM_ID");
        }
		 GUI.skin = btnTextureSkin;
        if(GUI.Button(new Rect(5, Screen.height - 80, 64, 32), btnTexture)){
            Application.OpenURL ("http://www.seldeliagames.com/");
        }
    }
}
