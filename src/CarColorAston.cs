using UnityEngine;

public class CarColorAston : MonoBehaviour {
	
	public GUISkin colorSkin;
	float redColorAston;
	float redColorAstonPrefs;
	
	public float greenColorAston = 0.182f;
	public float blueColorAston = 0.216f;
	float greenColorAstonPrefs;
	float blueColorAstonPrefs;
	
	void Start () {
		// Get color prefs, if key does not exist use defaults
		redColorAstonPrefs = PlayerPrefs.GetFloat("redColorAston", 0f);
		greenColorAstonPrefs = PlayerPrefs.GetFloat("greenColorAston", 0.182f);
		blueColorAstonPrefs = PlayerPrefs.GetFloat("blueColorAston", 0.216f);
		
		// Make original values from prefs
		redColorAston = redColorAstonPrefs;
		greenColorAston = greenColorAstonPrefs;
		blueColorAston = blueColorAstonPrefs;
		
		// Load colors and apply to car paint
		renderer.material.color = new Color(redColorAstonPrefs, greenColorAstonPrefs, blueColorAstonPrefs, 1f);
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
		redColorAston = GUILayout.HorizontalSlider(redColorAston , 0.0f, 1.0f);			
		GUILayout.Space(2);
		greenColorAston = GUILayout.HorizontalSlider(greenColorAston , 0.0f, 1.0f);			
		GUILayout.Space(2);
		blueColorAston = GUILayout.HorizontalSlider(blueColorAston , 0.0f, 1.0f);
		
		// Saving settings (sliders value)
		PlayerPrefs.SetFloat("redColorAston", redColorAston);
		PlayerPrefs.SetFloat("greenColorAston", greenColorAston);
		PlayerPrefs.SetFloat("blueColorAston", blueColorAston);
		
		// Ends the Vertical group
		GUILayout.EndVertical();
		
		// Make car paint
		renderer.material.color = new Color(redColorAston, greenColorAston, blueColorAston, 1f);
	}
}
