/*
 * Paints this object once at Start with the color CarColorAston's sliders saved, or its starting
 * color if nothing was saved.
 */
using UnityEngine;

public class CarColorAstonGame : MonoBehaviour {

	float redColorAstonPrefs;
	float greenColorAstonPrefs;
	float blueColorAstonPrefs;

	void Start () {

		// These defaults match CarColorAston's, so both scenes show the same paint.
		redColorAstonPrefs = PlayerPrefs.GetFloat("redColorAston", 0f);
		greenColorAstonPrefs = PlayerPrefs.GetFloat("greenColorAston", 0.182f);
		blueColorAstonPrefs = PlayerPrefs.GetFloat("blueColorAston", 0.216f);
		
		renderer.material.color = new Color(redColorAstonPrefs, greenColorAstonPrefs, blueColorAstonPrefs, 1f);

	}	
}
