/*
 * Lets the player tint the car's material and keeps the tint across sessions. Start loads the
 * saved red, green and blue channels into the slider fields and applies them. OnGUI shows a "CAR
 * PAINT" window whose sliders edit those fields, and each run of the window function saves and
 * reapplies the color.
 */
using UnityEngine;

public class CarColorLogan: MonoBehaviour {


	
	public GUISkin colorSkin;
	
	float redColorLogan = 0;
	public float greenColorLogan = 0.369f;
	public float blueColorLogan = 0.627f;
	
	float redColorLoganPrefs;
	float greenColorLoganPrefs;
	float blueColorLoganPrefs;
	
	void Start () {
		
		redColorLoganPrefs = PlayerPrefs.GetFloat("redColorLogan", 0f);
		greenColorLoganPrefs = PlayerPrefs.GetFloat("greenColorLogan", 0.369f);
		blueColorLoganPrefs = PlayerPrefs.GetFloat("blueColorLogan", 0.627f);




		// Copying into the slider fields makes the sliders open at the saved color, and it
		// replaces any inspector values for green and blue.
		redColorLogan = redColorLoganPrefs;
		greenColorLogan = greenColorLoganPrefs;
		blueColorLogan = blueColorLoganPrefs;
		
		renderer.material.color = new Color(redColorLoganPrefs, greenColorLoganPrefs, blueColorLoganPrefs, 1);
	}
	
	void OnGUI () {
		GUI.skin = colorSkin;
		GUI.Window (1, new Rect (10, 10, 180, 80), WindowFunctionColor, "CAR PAINT");
	}
	void WindowFunctionColor (int windowID) {
		
		GUILayout.BeginVertical();
		GUILayout.Space(2);

		redColorLogan = GUILayout.HorizontalSlider(redColorLogan, 0f, 1f);
		GUILayout.Space(2);
		greenColorLogan = GUILayout.HorizontalSlider(greenColorLogan, 0f, 1f);
		GUILayout.Space(2);
		blueColorLogan = GUILayout.HorizontalSlider(blueColorLogan, 0f, 1f);


		PlayerPrefs.SetFloat("redColorLogan", redColorLogan);
		PlayerPrefs.SetFloat("greenColorLogan", greenColorLogan);
		PlayerPrefs.SetFloat("blueColorLogan", blueColorLogan);
		
		GUILayout.EndVertical();
		

		renderer.material.color = new Color(redColorLogan, greenColorLogan, blueColorLogan, 1);
	}
}
