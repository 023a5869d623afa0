using UnityEngine;

public class CarColorFerrari360 : MonoBehaviour {
	
	public GUISkin colorSkin;
	float redColorFerrari360Prefs;
	float greenColorFerrari360Prefs;
	float blueColorFerrari360Prefs;
	
	float redColorFerrari360 = 1;
	public float greenColorFerrari360 = 0.635f;	
	public float blueColorFerrari360;	

	void Start () {
		// Get color prefs, if key does not exist use defaults
		redColorFerrari360Prefs = PlayerPrefs.GetFloat("redColorFerrari360", 1f);
		greenColorFerrari360Prefs = PlayerPrefs.GetFloat("greenColorFerrari360", 0.635f);
		blueColorFerrari360Prefs = PlayerPrefs.GetFloat("blueColorFerrari360", 0f);
		
		// Make original values from prefs
		redColorFerrari360 = redColorFerrari360Prefs;
		greenColorFerrari360 = greenColorFerrari360Prefs;
		blueColorFerrari360 = blueColorFerrari360Prefs;
		
		// Load colors and apply to car paint
		renderer.material.color = new Color(redColorFerrari360Prefs, greenColorFerrari360Prefs, blueColorFerrari360Prefs, 1f);
		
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
		redColorFerrari360 = GUILayout.HorizontalSlider(redColorFerrari360 , 0.0f, 1.0f);			
		GUILayout.Space(2);
		greenColorFerrari360 = GUILayout.HorizontalSlider(greenColorFerrari360 , 0.0f, 1.0f);			
		GUILayout.Space(2);
		blueColorFerrari360 = GUILayout.HorizontalSlider(blueColorFerrari360 , 0.0f, 1.0f);
		
		// Saving settings (sliders value)
		PlayerPrefs.SetFloat("redColorFerrari360", redColorFerrari360);
		PlayerPrefs.SetFloat("greenColorFerrari360", greenColorFerrari360);
		PlayerPrefs.SetFloat("blueColorFerrari360", blueColorFerrari360);
		
		// Ends the Vertical group
		GUILayout.EndVertical();
		
		// Make car paint
		renderer.material.color = new Color(redColorFerrari360, greenColorFerrari360, blueColorFerrari360, 1f);
	}
}
