using UnityEngine;

public class CarColorDiablo : MonoBehaviour {
	
	public GUISkin colorSkin;
	float redColorDiabloPrefs;
	float greenColorDiabloPrefs;
	float blueColorDiabloPrefs;
	
	float redColorDiablo = 1;
	public float greenColorDiablo = 0.8f;
	public float blueColorDiablo = 0.2f;

	void Start () {
		// Get color prefs, if key does not exist use defaults
		redColorDiabloPrefs = PlayerPrefs.GetFloat("redColorDiablo", 1f);
		greenColorDiabloPrefs = PlayerPrefs.GetFloat("greenColorDiablo", 0.8f);
		blueColorDiabloPrefs = PlayerPrefs.GetFloat("blueColorDiablo", 0.2f);
		
		// Make original values from prefs
		redColorDiablo = redColorDiabloPrefs;
		greenColorDiablo = greenColorDiabloPrefs;
		blueColorDiablo = blueColorDiabloPrefs;
		
		// Load colors and apply to car paint
		renderer.material.color = new Color(redColorDiabloPrefs, greenColorDiabloPrefs, blueColorDiabloPrefs, 1f);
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
		redColorDiablo = GUILayout.HorizontalSlider(redColorDiablo , 0.0f, 1.0f);			
		GUILayout.Space(2);
		greenColorDiablo = GUILayout.HorizontalSlider(greenColorDiablo , 0.0f, 1.0f);			
		GUILayout.Space(2);
		blueColorDiablo = GUILayout.HorizontalSlider(blueColorDiablo , 0.0f, 1.0f);
		
		// Saving settings (sliders value)
		PlayerPrefs.SetFloat("redColorDiablo", redColorDiablo);
		PlayerPrefs.SetFloat("greenColorDiablo", greenColorDiablo);
		PlayerPrefs.SetFloat("blueColorDiablo", blueColorDiablo);
		
		// Ends the Vertical group
		GUILayout.EndVertical();
		
		// Make car paint
		renderer.material.color = new Color(redColorDiablo, greenColorDiablo, blueColorDiablo, 1f);
	}
}
