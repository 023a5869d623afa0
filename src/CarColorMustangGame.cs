/*
 * Loads the Mustang paint keys once at Start and applies them as an opaque color; keys that were
 * never saved default to 0, 0.581, 1.
 */
using UnityEngine;

public class CarColorMustangGame : MonoBehaviour {

	float redColorMustangPrefs;
	float greenColorMustangPrefs;
	float blueColorMustangPrefs;

	void Start () {
		
		redColorMustangPrefs = PlayerPrefs.GetFloat("redColorMustang", 0f);
		greenColorMustangPrefs = PlayerPrefs.GetFloat("greenColorMustang", 0.581f);
		blueColorMustangPrefs = PlayerPrefs.GetFloat("blueColorMustang", 1f);
		
		renderer.material.color = new Color(redColorMustangPrefs, greenColorMustangPrefs, blueColorMustangPrefs, 1f);

	}
}
