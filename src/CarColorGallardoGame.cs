/*
 * Reads the Gallardo paint keys at Start and applies them; with no saved values every channel
 * defaults to 1, which gives white.
 */
using UnityEngine;

public class CarColorGallardoGame : MonoBehaviour {
	
	float redColorGallardoPrefs;
	float greenColorGallardoPrefs;
	float blueColorGallardoPrefs;

	void Start () {

		redColorGallardoPrefs = PlayerPrefs.GetFloat("redColorGallardo", 1f);
		greenColorGallardoPrefs = PlayerPrefs.GetFloat("greenColorGallardo", 1f);
		blueColorGallardoPrefs = PlayerPrefs.GetFloat("blueColorGallardo", 1f);		
		
		renderer.material.color = new Color(redColorGallardoPrefs, greenColorGallardoPrefs, blueColorGallardoPrefs, 1f);

	}
}
