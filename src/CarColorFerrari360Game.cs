/*
 * Sets this object's paint at Start from the Ferrari360 color keys, falling back to 1, 0.635, 0
 * when nothing has been saved.
 */
using UnityEngine;

public class CarColorFerrari360Game : MonoBehaviour {

	float redColorFerrari360Prefs;
	float greenColorFerrari360Prefs;
	float blueColorFerrari360Prefs;

	void Start () {

		redColorFerrari360Prefs = PlayerPrefs.GetFloat("redColorFerrari360", 1f);
		greenColorFerrari360Prefs = PlayerPrefs.GetFloat("greenColorFerrari360", 0.635f);
		blueColorFerrari360Prefs = PlayerPrefs.GetFloat("blueColorFerrari360", 0f);
		
		// Stored channels go into the color as they are, without clamping.
		renderer.material.color = new Color(redColorFerrari360Prefs, greenColorFerrari360Prefs, blueColorFerrari360Prefs, 1f);
	}	
}
