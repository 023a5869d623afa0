/*
 * Draws the mode menu shown after a car is chosen, as five centered 200 by 40 buttons spaced 55
 * pixels apart. The first three store raceModePref, disable this menu and enable the matching
 * options component. The last two, drawn with guiSkin2, open web pages.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class SelectMenuGUI : MonoBehaviour
{
	public GUISkin gameSkin;
	public GUISkin guiSkin2;
	public SceneSelect sceneSelect;
	public RaceOptions raceOptions;
	public EliminationOptions eliminationOptions;
	public void OnGUI ()
	{
		GUI.skin = gameSkin;
		if (GUI.Button(new Rect(Screen.width/2 - 100, Screen.height/2 - 130, 200, 40), "TEST DRIVE"))
		{
			PlayerPrefs.SetString("raceModePref", "TestDrive");
			// Disabling this component stops OnGUI, so the menu is replaced by sceneSelect's.
			enabled = false;
			sceneSelect.enabled = true;
		}
		if (GUI.Button(new Rect(Screen.width/2 - 100, Screen.height/2 - 75, 200, 40), "RACE"))
		{
			PlayerPrefs.SetString("raceModePref", "Race");
			enabled = false;
			raceOptions.enabled = true;
		}
		if (GUI.Button(new Rect(Screen.width/2 - 100, Screen.height/2 - 20, 200, 40), "ELIMINATION"))
		{
			PlayerPrefs.SetString("raceModePref", "Elimination");
			enabled = false;
			eliminationOptions.enabled = true;
		}
		GUI.skin = guiSkin2;
		if (GUI.Button(new Rect(Screen.width/2 - 100, Screen.height/2 + 35, 200, 40), "DOWNLOAD"))
		Application.OpenURL("http://www.taldanex.com/x-speed-race.html");
		if (GUI.Button(new Rect(Screen.width/2 - 100, Screen.height/2 + 90, 200, 40), "MORE GAMES"))
		Application.OpenURL("http://www.taldanex.com/");
	}
}
