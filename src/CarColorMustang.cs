/*
 * Paints the car from three saved channel values that the player can adjust. Start restores the
 * saved channels, mirrors them into the fields the sliders edit and tints the material with alpha
 * 1. OnGUI then opens window 1, where every pass writes the current slider values back to
 * PlayerPrefs and reapplies them to the material.
 */
using UnityEngine;

public class CarColorMustang: MonoBehaviour {


	
	public GUISkin colorSkin;
	
	float redColorMustang = 0;
	public float greenColorMustang = 0.581f;
	public float blueColorMustang = 1f;
	
	float redColorMustangPrefs;
	float greenColorMustangPrefs;
	float blueColorMustangPrefs;
	
	void Start () {
		
		// With no saved keys the car starts at the field values, (0, 0.581, 1), which Start always
		// overwrites.
		redColorMustangPrefs = PlayerPrefs.GetFloat("redColorMustang", 0f);
		greenColorMustangPrefs = PlayerPrefs.GetFloat("greenColorMustang", 0.581f);
		blueColorMustangPrefs = PlayerPrefs.GetFloat("blueColorMustang", 1f);




		redColorMustang = redColorMustangPrefs;
		greenColorMustang = greenColorMustangPrefs;
		blueColorMustang = blueColorMustangPrefs;
		
		renderer.material.color = new Color(redColorMustangPrefs, greenColorMustangPrefs, blueColorMustangPrefs, 1);
	}
	
	void OnGUI () {
		GUI.skin = colorSkin;
		GUI.Window (1, new Rect (10, 10, 180, 80), WindowFunctionColor, "CAR PAINT");
	}
	void WindowFunctionColor (int windowID) {
		
		GUILayout.BeginVertical();
		GUILayout.Space(2);

		redColorMustang = GUILayout.HorizontalSlider(redColorMustang, 0f, 1f);
		GUILayout.Space(2);
		greenColorMustang = GUILayout.HorizontalSlider(greenColorMustang, 0f, 1f);
		GUILayout.Space(2);
		blueColorMustang = GUILayout.HorizontalSlider(blueColorMustang, 0f, 1f);


		// These writes run on every GUI event the window handles, not only when a slider changes,
		// so the stored color tracks the sliders.
		PlayerPrefs.SetFloat("redColorMustang", redColorMustang);
		PlayerPrefs.SetFloat("greenColorMustang", greenColorMustang);
		PlayerPrefs.SetFloat("blueColorMustang", blueColorMustang);
		
		GUILayout.EndVertical();
		

		renderer.material.color = new Color(redColorMustang, greenColorMustang, blueColorMustang, 1);
	}
}
