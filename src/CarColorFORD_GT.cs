using UnityEngine;

public class CarColorFORD_GT : MonoBehaviour {
	
	public GUISkin colorSkin;
	float redColorFORD_GT;
	
	float redColorFORD_GTPrefs;
	float greenColorFORD_GTPrefs;
	float blueColorFORD_GTPrefs;
	
	public float greenColorFORD_GT = 0.095f;
	public float blueColorFORD_GT = 0.047f;

	void Start () {
		// Get color prefs, if key does not exist use defaults
		redColorFORD_GTPrefs = PlayerPrefs.GetFloat("redColorFORD_GT", 0f);
		greenColorFORD_GTPrefs = PlayerPrefs.GetFloat("greenColorFORD_GT", 0.095f);
		blueColorFORD_GTPrefs = PlayerPrefs.GetFloat("blueColorFORD_GT", 0.047f);
		
		// Make original values from prefs
		redColorFORD_GT = redColorFORD_GTPrefs;
		greenColorFORD_GT = greenColorFORD_GTPrefs;
		blueColorFORD_GT = blueColorFORD_GTPrefs;
		
		// Load colors and apply to car paint
		renderer.material.color = new Color(redColorFORD_GTPrefs, greenColorFORD_GTPrefs, blueColorFORD_GTPrefs, 1f);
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
		redColorFORD_GT = GUILayout.HorizontalSlider(redColorFORD_GT , 0.0f, 1.0f);			
		GUILayout.Space(2);
		greenColorFORD_GT = GUILayout.HorizontalSlider(greenColorFORD_GT , 0.0f, 1.0f);			
		GUILayout.Space(2);
		blueColorFORD_GT = GUILayout.HorizontalSlider(blueColorFORD_GT , 0.0f, 1.0f);
		
		// Saving settings (sliders value)
		PlayerPrefs.SetFloat("redColorFORD_GT", redColorFORD_GT);
		PlayerPrefs.SetFloat("greenColorFORD_GT", greenColorFORD_GT);
		PlayerPrefs.SetFloat("blueColorFORD_GT", blueColorFORD_GT);
		
		// Ends the Vertical group
		GUILayout.EndVertical();
		
		// Make car paint
		renderer.material.color = new Color(redColorFORD_GT, greenColorFORD_GT, blueColorFORD_GT, 1f);
	}
}
