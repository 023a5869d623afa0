/*
 * Loads the three paint channels that CarColorCarrera writes and applies them once at Start, so
 * later changes to the keys are not picked up.
 */
using UnityEngine;

public class CarColorCarreraGame : MonoBehaviour {
	
	float redColorCarreraPrefs;
	float greenColorCarreraPrefs;
	float blueColorCarreraPrefs;
	
	void Start () {
		redColorCarreraPrefs = PlayerPrefs.GetFloat("redColorCarrera", 0.12f);
		greenColorCarreraPrefs = PlayerPrefs.GetFloat("greenColorCarrera", 0.238f);
		blueColorCarreraPrefs = PlayerPrefs.GetFloat("blueColorCarrera", 0.048f);		
		
		renderer.material.color = new Color(redColorCarreraPrefs, greenColorCarreraPrefs, blueColorCarreraPrefs, 1f);

	}
}
