/*
 * Reads the Shelby paint keys once at Start and sets them on this object's material, defaulting to
 * 0.351, 0.5, 0.2.
 */
using UnityEngine;

public class CarColorShelbyGame : MonoBehaviour {
	
	float redColorShelbyPrefs;
	float greenColorShelbyPrefs;
	float blueColorShelbyPrefs;

	void Start () {

		redColorShelbyPrefs = PlayerPrefs.GetFloat("redColorShelby", 0.351f);
		greenColorShelbyPrefs = PlayerPrefs.GetFloat("greenColorShelby", 0.5f);
		blueColorShelbyPrefs = PlayerPrefs.GetFloat("blueColorShelby", 0.2f);
		
		renderer.material.color = new Color(redColorShelbyPrefs, greenColorShelbyPrefs, blueColorShelbyPrefs, 1f);

	}	
}
