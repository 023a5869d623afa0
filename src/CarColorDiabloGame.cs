/*
 * Restores the Diablo paint chosen with CarColorDiablo's sliders by reading its three keys at
 * Start.
 */
using UnityEngine;

public class CarColorDiabloGame : MonoBehaviour {

	float redColorDiabloPrefs;
	float greenColorDiabloPrefs;
	float blueColorDiabloPrefs;

	void Start () {

		redColorDiabloPrefs = PlayerPrefs.GetFloat("redColorDiablo", 1f);
		greenColorDiabloPrefs = PlayerPrefs.GetFloat("greenColorDiablo", 0.8f);
		blueColorDiabloPrefs = PlayerPrefs.GetFloat("blueColorDiablo", 0.2f);
		
		// Alpha is fixed at 1, so the paint stays opaque.
		renderer.material.color = new Color(redColorDiabloPrefs, greenColorDiabloPrefs, blueColorDiabloPrefs, 1f);

	}
}
