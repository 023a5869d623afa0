using UnityEngine;

public class CarColorGallardo : MonoBehaviour {
	
	public GUISkin colorSkin;
	float redColorGallardoPrefs;
	float greenColorGallardoPrefs;
	float blueColorGallardoPrefs;
	
	float redColorGallardo = 1;
	public float greenColorGallardo = 1;
	public float blueColorGallardo = 1;

	void Start () {
		// Get color prefs, if key does not exist use defaults
		redColorGallardoPrefs = PlayerPrefs.GetFloat("redColorGallardo", 1f);
		greenColorGallardoPrefs = PlayerPrefs.GetFloat("greenColorGallardo", 1f);
		blueColorGallardoPrefs = PlayerPrefs.GetFloat("blueColorGallardo", 1f);
		
		// Make original values from prefs
		redColorGallardo = redColorGallardoPrefs;
		greenColorGallardo = greenColorGallardoPrefs;
		blueColorGallardo = blueColorGallardoPrefs;
		
		// Load colors and apply to car paint
		renderer.material.color = new Color(redColorGallardoPrefs, greenColorGallardoPrefs, blueColorGallardoPrefs, 1f);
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
		redColorGallardo = GUILayout.HorizontalSlider(redColorGallardo , 0.0f, 1.0f);			
		GUILayout.Space(2);
		greenColorGallardo = GUILayout.HorizontalSlider(greenColorGallardo , 0.0f, 1.0f);			
		GUILayout.Space(2);
		blueColorGallardo = GUILayout.HorizontalSlider(blueColorGallardo , 0.0f, 1.0f);
		
		// Saving settings (sliders value)
		PlayerPrefs.SetFloat("redColorGallardo", redColorGallardo);
		PlayerPrefs.SetFloat("greenColorGallardo", greenColorGallardo);
		PlayerPrefs.SetFloat("blueColorGallardo", blueColorGallardo);
		
		// Ends the Vertical group
		GUILayout.EndVertical();
		
		// Make car paint
		renderer.material.color = new Color(redColorGallardo, greenColorGallardo, blueColorGallardo, 1f);
	}
}
