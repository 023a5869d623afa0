/*
 * Keeps a player-chosen paint color on the car between runs. Start pulls the three channels from
 * PlayerPrefs into the slider fields and colors the material. The "CAR PAINT" window drawn from
 * OnGUI lets the sliders change them, saving and reapplying the color each time it is laid out.
 */
using UnityEngine;

public class CarColorRogueV6: MonoBehaviour {


	
	public GUISkin colorSkin;
	
	float redColorRogueV6 = 1;
	public float greenColorRogueV6 = 0.635f;
	public float blueColorRogueV6 = 0f;
	
	float redColorRogueV6Prefs;
	float greenColorRogueV6Prefs;
	float blueColorRogueV6Prefs;
	
	void Start () {
		
		// The fallback arguments apply only when a key is missing, so a first run paints (1,
		// 0.635, 0), the same as the field initializers.
		redColorRogueV6Prefs = PlayerPrefs.GetFloat("redColorRogueV6", 1f);
		greenColorRogueV6Prefs = PlayerPrefs.GetFloat("greenColorRogueV6", 0.635f);
		blueColorRogueV6Prefs = PlayerPrefs.GetFloat("blueColorRogueV6", 0f);




		redColorRogueV6 = redColorRogueV6Prefs;
		greenColorRogueV6 = greenColorRogueV6Prefs;
		blueColorRogueV6 = blueColorRogueV6Prefs;
		
		renderer.material.color = new Color(redColorRogueV6Prefs, greenColorRogueV6Prefs, blueColorRogueV6Prefs, 1);
	}
	
	void OnGUI () {
		GUI.skin = colorSkin;
		GUI.Window (1, new Rect (10, 10, 180, 80), WindowFunctionColor, "CAR PAINT");
	}
	void WindowFunctionColor (int windowID) {
		
		GUILayout.BeginVertical();
		GUILayout.Space(2);

		redColorRogueV6 = GUILayout.HorizontalSlider(redColorRogueV6, 0f, 1f);
		GUILayout.Space(2);
		greenColorRogueV6 = GUILayout.HorizontalSlider(greenColorRogueV6, 0f, 1f);
		GUILayout.Space(2);
		blueColorRogueV6 = GUILayout.HorizontalSlider(blueColorRogueV6, 0f, 1f);


		PlayerPrefs.SetFloat("redColorRogueV6", redColorRogueV6);
		PlayerPrefs.SetFloat("greenColorRogueV6", greenColorRogueV6);
		PlayerPrefs.SetFloat("blueColorRogueV6", blueColorRogueV6);
		
		GUILayout.EndVertical();
		

		renderer.material.color = new Color(redColorRogueV6, greenColorRogueV6, blueColorRogueV6, 1);
	}
}
