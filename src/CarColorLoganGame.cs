/*
 * Paints this object at Start from the Logan color keys, defaulting to 0, 0.369, 0.627 when a key
 * is absent.
 */
using UnityEngine;

public class CarColorLoganGame : MonoBehaviour {
	
	float redColorLoganPrefs;
	float greenColorLoganPrefs;
	float blueColorLoganPrefs;
	
	void Start () {	

		redColorLoganPrefs = PlayerPrefs.GetFloat("redColorLogan", 0f);
		greenColorLoganPrefs = PlayerPrefs.GetFloat("greenColorLogan", 0.369f);
		blueColorLoganPrefs = PlayerPrefs.GetFloat("blueColorLogan", 0.627f);
		
		renderer.material.color = new Color(redColorLoganPrefs, greenColorLoganPrefs, blueColorLoganPrefs, 1f);

	}	
}
