/*
 * Shows a race setup panel with three toolbars (car class, opponent count and lap count) and keeps
 * each selected index in PlayerPrefs. Start reads the stored indices back into the toolbars, and
 * OnGUI writes an index whenever a toolbar changes. The RACE button records the race mode, turns
 * this panel off and turns on the linked SceneSelect, so its track window takes over.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class RaceOptions : MonoBehaviour
{
	public GUISkin gameSkin;
	public GUISkin guiSkin2;
	
	public SceneSelect sceneSelect;
	
	/// <summary>
	/// Selected index into toolbarStrings; index 0 shows "D", so the stored difficulty value is the
	/// button position, not the label.
	/// </summary>
	int toolbarInt;
    string[] toolbarStrings = {"D", "C", "B", "A"};
	
	int difficultyPrefs;
	
	int opponentsInt;
    string[] opponentsStrings = {"1", "2", "3", "4"};
	
	int opponentsPrefs;
			
	int lapsInt;
    /// <summary>
    /// The stored laps value is also an index, so index 1 shows and stands for the label "2".
    /// </summary>
    string[] lapsStrings = {"1", "2", "3", "4", "5"};
	
	int lapsPrefs;
	
	// Use this for initialization
	public virtual void Start ()
	{
		// Default 0 selects "D" on first run; a stored value outside 0–3 matches no branch and
		// leaves toolbarInt at its field default of 0.
		difficultyPrefs = PlayerPrefs.GetInt("difficultyPrefs", 0);
		
		if (difficultyPrefs == 0)
            toolbarInt = 0;
        else if (difficultyPrefs == 1)
            toolbarInt = 1;
        else if (difficultyPrefs == 2)
            toolbarInt = 2;
        else if (difficultyPrefs == 3)
            toolbarInt = 3;
		
		
		// Default 3 selects "4" opponents on first run; values outside 0–3 leave the first button
		// selected.
		opponentsPrefs = PlayerPrefs.GetInt("opponentsPrefs", 3);
		
		if (opponentsPrefs == 0)
            opponentsInt = 0;
        else if (opponentsPrefs == 1)
            opponentsInt = 1;
        else if (opponentsPrefs == 2)
            opponentsInt = 2;
        else if (opponentsPrefs == 3)
            opponentsInt = 3;
		
		
		// Default 1 selects "2" laps; values outside 0–4 leave the first button selected.
		lapsPrefs = PlayerPrefs.GetInt("lapsPrefs", 1);
		
		if (lapsPrefs == 0)
            lapsInt = 0;
        else if (lapsPrefs == 1)
            lapsInt = 1;
        else if (lapsPrefs == 2)
            lapsInt = 2;
        else if (lapsPrefs == 3)
            lapsInt = 3;
        else if (lapsPrefs == 4)
            lapsInt = 4;
	}
	
	public virtual void OnGUI ()
	{
		// guiSkin2 styles the labels, toolbars and MORE GAMES button; gameSkin is swapped in only
		// for the RACE button below.
		GUI.skin = guiSkin2;
		
		// Rows sit 60 px apart (−150, −90, −30 from screen centre), each label starting 140 px
		// left of its 300-px toolbar.
		GUI.Label(new Rect(Screen.width / 2 - 240, Screen.height / 2 - 150, 110, 60), "CARS CLASS");
        toolbarInt = GUI.Toolbar(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 150, 300, 30), toolbarInt, toolbarStrings);
		// GUI.changed stays set for the rest of this OnGUI pass once any control changes, so the
		// later blocks also run and rewrite their own unchanged values.
		if (GUI.changed)
		{
            if (toolbarInt == 0)
                PlayerPrefs.SetInt("difficultyPrefs", 0);
            else if (toolbarInt == 1)
                PlayerPrefs.SetInt("difficultyPrefs", 1);
			else if (toolbarInt == 2)
                PlayerPrefs.SetInt("difficultyPrefs", 2);
			else if (toolbarInt == 3)
                PlayerPrefs.SetInt("difficultyPrefs", 3);
        }
		
		
		GUI.Label(new Rect(Screen.width / 2 - 240, Screen.height / 2 - 90, 110, 60), "OPPONENTS");
        opponentsInt = GUI.Toolbar(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 90, 300, 30), opponentsInt, opponentsStrings);
		if (GUI.changed)
		{
            if (opponentsInt == 0)
                PlayerPrefs.SetInt("opponentsPrefs", 0);
            else if (opponentsInt == 1)
                PlayerPrefs.SetInt("opponentsPrefs", 1);
			else if (opponentsInt == 2)
                PlayerPrefs.SetInt("opponentsPrefs", 2);
			else if (opponentsInt == 3)
                PlayerPrefs.SetInt("opponentsPrefs", 3);
        }
		
		
		GUI.Label(new Rect(Screen.width / 2 - 240, Screen.height / 2 - 30, 110, 60), "LAPS");
        lapsInt = GUI.Toolbar(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 30, 300, 30), lapsInt, lapsStrings);
		if (GUI.changed)
		{
            if (lapsInt == 0)
                PlayerPrefs.SetInt("lapsPrefs", 0);
            else if (lapsInt == 1)
                PlayerPrefs.SetInt("lapsPrefs", 1);
			else if (lapsInt == 2)
                PlayerPrefs.SetInt("lapsPrefs", 2);
			else if (lapsInt == 3)
                PlayerPrefs.SetInt("lapsPrefs", 3);
            else if (lapsInt == 4)
                PlayerPrefs.SetInt("lapsPrefs", 4);
        }
		
		
		if(GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 90, 200, 40), "MORE GAMES"))
			Application.OpenURL("http://www.racing-studio.example/");
				
		GUI.skin = gameSkin;
		// RACE is drawn above MORE GAMES (+30 against +90 from centre) although it is coded after
		// it.
		if(GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 30, 200, 40), "RACE"))
		{
			PlayerPrefs.SetString("raceModePref", "Race");
			// Disabling this component stops its OnGUI, so the panel disappears and SceneSelect's
			// window is drawn instead.
			enabled = false;
			sceneSelect.enabled = true;
		}
		
	}
	
}
