/*
 * Restores the Viper paint from its three saved keys at Start, or uses 0, 0.338, 0.6 if none were
 * saved, at full opacity.
 */
using UnityEngine;
public class CarColorViperGame : MonoBehaviour {

	float redColorViperPrefs;
	float greenColorViperPrefs;
	float blueColorViperPrefs;

	void Start () {

		redColorViperPrefs = PlayerPrefs.GetFloat("redColorViper", 0f);
		greenColorViperPrefs = PlayerPrefs.GetFloat("greenColorViper", 0.338f);
		blueColorViperPrefs = PlayerPrefs.GetFloat("blueColorViper", 0.6f);
		
		renderer.material.color = new Color(redColorViperPrefs, greenColorViperPrefs, blueColorViperPrefs, 1f);

	}
}
