/*
 * Applies a saved paint color to the car and lets the player change it. Start loads the channels,
 * defaulting to (0, 0.338, 0.6), copies them into the slider fields and tints the material. The
 * window drawn from OnGUI edits them with three sliders, then saves and reapplies the result on
 * each pass.
 */
using UnityEngine;

public class CarColorViper: MonoBehaviour {


	
	public GUISkin colorSkin;
	
	float redColorViper = 0;
	public float greenColorViper = 0.338f;
	public float blueColorViper = 0.6f;
	
	float redColorViperPrefs;
	float greenColorViperPrefs;
	float blueColorViperPrefs;
	
	void Start () {
		
		redColorViperPrefs = PlayerPrefs.GetFloat("redColorViper", 0f);
		greenColorViperPrefs = PlayerPrefs.GetFloat("greenColorViper", 0.338f);
		blueColorViperPrefs = PlayerPrefs.GetFloat("blueColorViper", 0.6f);




		redColorViper = redColorViperPrefs;
		greenColorViper = greenColorViperPrefs;
		blueColorViper = blueColorViperPrefs;
		
		renderer.material.color = new Color(redColorViperPrefs, greenColorViperPrefs, blueColorViperPrefs, 1);
	}
	
	void OnGUI () {
		GUI.skin = colorSkin;
		GUI.Window (1, new Rect (10, 10, 180, 80), WindowFunctionColor, "CAR PAINT");
	}
	void WindowFunctionColor (int windowID) {
		
		GUILayout.BeginVertical();
		GUILayout.Space(2);

		redColorViper = GUILayout.HorizontalSlider(redColorViper, 0f, 1f);
		GUILayout.Space(2);
		greenColorViper = GUILayout.HorizontalSlider(greenColorViper, 0f, 1f);
		GUILayout.Space(2);
		blueColorViper = GUILayout.HorizontalSlider(blueColorViper, 0f, 1f);


		PlayerPrefs.SetFloat("redColorViper", redColorViper);
		PlayerPrefs.SetFloat("greenColorViper", greenColorViper);
		PlayerPrefs.SetFloat("blueColorViper", blueColorViper);
		
		GUILayout.EndVertical();
		

		// Alpha is fixed at 1, so only the channels change, and the material updates in the same
		// pass that the sliders move.
		renderer.material.color = new Color(redColorViper, greenColorViper, blueColorViper, 1);
	}
}
