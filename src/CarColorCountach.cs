using UnityEngine;

public class CarColorCountach : MonoBehaviour {

	public GUISkin colorSkin;
	float redColorCountachPrefs;
	float greenColorCountachPrefs;
	public float blueColorCountach;
	float blueColorCountachPrefs;	

	float redColorCountach = 1;
	public float greenColorCountach = 0.493f;

	void Start () {

		// Get color prefs, if key does not exist use defaults
		redColorCountachPrefs = PlayerPrefs.GetFloat("redColorCountach", 1f);
		greenColorCountachPrefs = PlayerPrefs.GetFloat("greenColorCountach", 0.493f);
		blueColorCountachPrefs = PlayerPrefs.GetFloat("blueColorCountach", 0f);
		
		// Make original values from prefs
		redColorCountach = redColorCountachPrefs;
		greenColorCountach = greenColorCountachPrefs;
		blueColorCountach = blueColorCountachPrefs;
		
		// Load colors and apply to car paint
		renderer.material.color = new Color(redColorCountachPrefs, greenColorCountachPrefs, blueColorCountachPrefs, 1f);

	}

	void OnGUI() {
		// Make a background box
		GUI.skin = colorSkin;
		GUI.Window(1, new Rect(10, 10, 180, 80), WindowFunctionColor, "CAR PAINT");
	}
	
	void WindowFunctionColor(int windowID) {
		// Make a vertical group
		GUILayout.BeginVertical();
		
		GUILayout.Space(2);
		redColorCountach = GUILayout.HorizontalSlider(redColorCountach , 0.0f, 1.0f);			
		GUILayout.Space(2);
		greenColorCountach = GUILayout.HorizontalSlider(greenColorCountach , 0.0f, 1.0f);			
		GUILayout.Space(2);
		blueColorCountach = GUILayout.HorizontalSlider(blueColorCountach , 0.0f, 1.0f);
		
		// Saving settings (sliders value)
		PlayerPrefs.SetFloat("redColorCountach", redColorCountach);
		PlayerPrefs.SetFloat("greenColorCountach", greenColorCountach);
		PlayerPrefs.SetFloat("blueColorCountach", blueColorCountach);
		
		// Ends the Vertical group
		GUILayout.EndVertical();
		
		// Make car paint
		renderer.material.color = new Color(redColorCountach, greenColorCountach, blueColorCountach, 1f);
	}
}
