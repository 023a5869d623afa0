/*
 * Applies the saved FORD_GT paint once at Start, using the same keys and defaults as
 * CarColorFORD_GT so both views match.
 */
using UnityEngine;

public class CarColorFORD_GTGame : MonoBehaviour {
	
	float redColorFORD_GTPrefs;
	float greenColorFORD_GTPrefs;
	float blueColorFORD_GTPrefs;
	
	void Start () {

		// The default is used only when the key was never saved.
		redColorFORD_GTPrefs = PlayerPrefs.GetFloat("redColorFORD_GT", 0f);
		greenColorFORD_GTPrefs = PlayerPrefs.GetFloat("greenColorFORD_GT", 0.095f);
		blueColorFORD_GTPrefs = PlayerPrefs.GetFloat("blueColorFORD_GT", 0.047f);
		
		renderer.material.color = new Color(redColorFORD_GTPrefs, greenColorFORD_GTPrefs, blueColorFORD_GTPrefs, 1f);
		
	}
	
}
