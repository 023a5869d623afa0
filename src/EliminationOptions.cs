/*
 * Draws a menu with two elimination-mode buttons and two toolbars, one for car class and one for
 * opponent count, and saves every choice in PlayerPrefs. Start loads the saved toolbar values.
 * Picking a mode disables this menu and enables the scene selection component.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class EliminationOptions : MonoBehaviour
{
	public GUISkin guiSkin2;
	public SceneSelect sceneSelect;
	private int toolbarInt = 0;
	/// <summary>
	/// Each toolbar index is also the stored value, so the "D" button at index 0 is saved as
	/// difficultyPrefs 0.
	/// </summary>
	private string[] toolbarStrings = new string[]{"D", "C", "B", "A"};
	private int difficultyPrefs = 0;
	
	private int opponentsInt = 0;
	private string[] opponentsStrings = new string[]{"1", "2", "3", "4"};
	private int opponentsPrefs = 0;

	public virtual void Start ()
	{
		difficultyPrefs = PlayerPrefs.GetInt("difficultyPrefs", 0);
		// Only stored values 0 to 3 are copied; any other value leaves the selection at index 0.
		if (difficultyPrefs== 0)              toolbarInt= 0;
		else if (difficultyPrefs==1)              toolbarInt= 1;
		else if (difficultyPrefs==2)              toolbarInt= 2;
		else if (difficultyPrefs==3)              toolbarInt = 3;

		// With no saved value the default is 3, which selects the "4" button.
		opponentsPrefs = PlayerPrefs.GetInt("opponentsPrefs", 3);
		if (opponentsPrefs== 0)              opponentsInt= 0;
		else if (opponentsPrefs==1)              opponentsInt= 1;
		else if (opponentsPrefs==2)              opponentsInt= 2;
		else if (opponentsPrefs==3)              opponentsInt = 3;
	}

	public virtual void OnGUI ()
	{
		GUI.skin = guiSkin2;
		if(GUI.Button(new Rect(Screen.width/2 - 150, Screen.height/2 - 130, 300, 40), "EVERY LAP ELIM")){
			PlayerPrefs.SetString("elimModePref","EveryLapElim");
			enabled = false;
			sceneSelect.enabled = true;
		}
		if(GUI.Button(new Rect(Screen.width/2 - 150, Screen.height/2 - 70, 300, 40), "TIMED ELIM")){
			PlayerPrefs.SetString("elimModePref","TimedElim");
			enabled = false;
			sceneSelect.enabled = true;
		}
		
		//Cars Class Options
		GUI.Label(new Rect(Screen.width/2 - 240, Screen.height/2 + 15, 110, 60),"CARS CLASS");
		toolbarInt = GUI.Toolbar(new Rect(Screen.width/2 - 100, Screen.height/2 + 15, 300, 30),toolbarInt, toolbarStrings);
		// GUI.changed is not reset between the two toolbars, so a car class click also makes the
		// opponents block below save its unchanged value.
		if(GUI.changed){
			if (toolbarInt== 0)   PlayerPrefs.SetInt("difficultyPrefs", 0);
			if (toolbarInt==1)   PlayerPrefs.SetInt("difficultyPrefs", 1);
			if (toolbarInt==2)   PlayerPrefs.SetInt("difficultyPrefs", 2);
			if (toolbarInt==3)   PlayerPrefs.SetInt("difficultyPrefs", 3);
		}
		//Opponents Options
		GUI.Label(new Rect(Screen.width/2 - 240, Screen.height/2 + 70, 110, 60),"OPPONENTS");
		opponentsInt = GUI.Toolbar(new Rect(Screen.width/2 - 100, Screen.height/2 + 70, 300, 30),opponentsInt, opponentsStrings);
		if(GUI.changed){
			if (opponentsInt== 0)   PlayerPrefs.SetInt("opponentsPrefs", 0);
			if (opponentsInt==1)   PlayerPrefs.SetInt("opponentsPrefs", 1);
			if (opponentsInt==2)   PlayerPrefs.SetInt("opponentsPrefs", 2);
			if (opponentsInt==3)   PlayerPrefs.SetInt("opponentsPrefs", 3);
		}
	}
}
