/*
 * Reads the Countach paint keys once at Start and tints this object's material with them at full
 * opacity.
 */
using UnityEngine;

public class CarColorCountachGame : MonoBehaviour {

	float redColorCountachPrefs;
	float greenColorCountachPrefs;
	float blueColorCountachPrefs;

	void Start () {

		// Keys that were never saved fall back to 1, 0.493, 0.
		redColorCountachPrefs = PlayerPrefs.GetFloat("redColorCountach", 1f);
		greenColorCountachPrefs = PlayerPrefs.GetFloat("greenColorCountach", 0.493f);
		blueColorCountachPrefs = PlayerPrefs.GetFloat("blueColorCountach", 0f);
		
		renderer.material.color = new Color(redColorCountachPrefs, greenColorCountachPrefs, blueColorCountachPrefs, 1f);
	}
}
