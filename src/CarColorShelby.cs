/*
 * Restores and edits a saved car paint color. Start reads the red, green and blue values from
 * PlayerPrefs, seeds the slider fields with them and tints the material opaque. OnGUI draws window
 * 1, whose function lets three sliders change the fields, stores them back and repaints the
 * material on each run.
 */
using UnityEngine;

public class CarColorShelby: MonoBehaviour {


	
	public GUISkin colorSkin;
	
	float redColorShelby = 0.351f;
	public float greenColorShelby = 0.5f;
	public float blueColorShelby = 0.2f;
	
	float redColorShelbyPrefs;
	float greenColorShelbyPrefs;
	float blueColorShelbyPrefs;
	
	void Start () {
		
		// With no saved keys the car starts at the field values, (0.351, 0.5, 0.2), which Start
		// always replaces.
		redColorShelbyPrefs = PlayerPrefs.GetFloat("redColorShelby", 0.351f);
		greenColorShelbyPrefs = PlayerPrefs.GetFloat("greenColorShelby", 0.5f);
		blueColorShelbyPrefs = PlayerPrefs.GetFloat("blueColorShelby", 0.2f);




		redColorShelby = redColorShelbyPrefs;
		greenColorShelby = greenColorShelbyPrefs;
		blueColorShelby = blueColorShelbyPrefs;
		
		renderer.material.color = new Color(redColorShelbyPrefs, greenColorShelbyPrefs, blueColorShelbyPrefs, 1);
	}
	
	void OnGUI () {
		GUI.skin = colorSkin;
		GUI.Window (1, new Rect (10, 10, 180, 80), WindowFunctionColor, "CAR PAINT");
	}
	void WindowFunctionColor (int windowID) {
		
		GUILayout.BeginVertical();
		GUILayout.Space(2);

		// HorizontalSlider keeps each result within 0 to 1, so the stored channels and the Color
		// built from them stay in the unit range.
		redColorShelby = GUILayout.HorizontalSlider(redColorShelby, 0f, 1f);
		GUILayout.Space(2);
		greenColorShelby = GUILayout.HorizontalSlider(greenColorShelby, 0f, 1f);
		GUILayout.Space(2);
		blueColorShelby = GUILayout.HorizontalSlider(blueColorShelby, 0f, 1f);


		PlayerPrefs.SetFloat("redColorShelby", redColorShelby);
		PlayerPrefs.SetFloat("greenColorShelby", greenColorShelby);
		PlayerPrefs.SetFloat("blueColorShelby", blueColorShelby);
		
		GUILayout.EndVertical();
		

		renderer.material.color = new Color(redColorShelby, greenColorShelby, blueColorShelby, 1);
	}
}
