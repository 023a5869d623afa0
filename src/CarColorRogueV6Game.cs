/*
 * Applies the saved RogueV6 paint at Start; its defaults of 1, 0.635, 0 equal Ferrari360's, but
 * they are stored under separate keys.
 */
using UnityEngine;

public class CarColorRogueV6Game : MonoBehaviour {

	float redColorRogueV6Prefs;
	float greenColorRogueV6Prefs;
	float blueColorRogueV6Prefs;
	
	void Start () {

		redColorRogueV6Prefs = PlayerPrefs.GetFloat("redColorRogueV6", 1f);
		greenColorRogueV6Prefs = PlayerPrefs.GetFloat("greenColorRogueV6", 0.635f);
		blueColorRogueV6Prefs = PlayerPrefs.GetFloat("blueColorRogueV6", 0f);
		
		renderer.material.color = new Color(redColorRogueV6Prefs, greenColorRogueV6Prefs, blueColorRogueV6Prefs, 1f);
		
	}	
}
