using UnityEngine;

public class CarColorCarrera : MonoBehaviour {
	
	public GUISkin colorSkin;
	float redColorCarreraPrefs;
	float greenColorCarreraPrefs;
	float blueColorCarreraPrefs;
	
	float redColorCarrera = 0.12f;
	public float greenColorCarrera = 0.238f;
	public float blueColorCarrera = 0.048f;

	void Start () {
		// Get color prefs, if key does not exist use defaults
		redColorCarreraPrefs = PlayerPrefs.GetFloat("redColorCarrera", 0.12f);
		greenColorCarreraPrefs = PlayerPrefs.GetFloat("greenColorCarrera", 0.238f);
		blueColorCarreraPrefs = PlayerPrefs.GetFloat("blueColorCarrera", 0.048f);
		
		// Make original values from prefs
		redColorCarrera = redColorCarreraPrefs;
		greenColorCarrera = greenColorCarreraPrefs;
		blueColorCarrera = blueColorCarreraPrefs;
		
		// Load colors and apply to car paint
		renderer.material.color = new Color(redColorCarreraPrefs, greenColorCarreraPrefs, blueColorCarreraPrefs, 1f);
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
		redColorCarrera = GUILayout.HorizontalSlider(redColorCarrera , 0.0f, 1.0f);			
		GUILayout.Space(2);
		greenColorCarrera = GUILayout.HorizontalSlider(greenColorCarrera , 0.0f, 1.0f);			
		GUILayout.Space(2);
		blueColorCarrera = GUILayout.HorizontalSlider(blueColorCarrera , 0.0f, 1.0f);
		
		// Saving settings (sliders value)
		PlayerPrefs.SetFloat("redColorCarrera", redColorCarrera);
		PlayerPrefs.SetFloat("greenColorCarrera", greenColorCarrera);
		PlayerPrefs.SetFloat("blueColorCarrera", blueColorCarrera);
		
		// Ends the Vertical group
		GUILayout.EndVertical();
		
		// Make car paint
		renderer.material.color = new Color(redColorCarrera, greenColorCarrera, blueColorCarrera, 1f);
	}
}
