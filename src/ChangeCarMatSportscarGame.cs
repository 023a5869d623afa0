using UnityEngine;

public class ChangeCarMatSportscarGame : MonoBehaviour{
	
	public GameObject[] game_objects;
	MeshRenderer meshRenderer0;

	public Material CurrentMat;
	public Material[] MatList;
	public int MatNumberSportscar;

	void Awake(){
		
		// Find the meshrenderer component here
		meshRenderer0 = game_objects[0].GetComponent<MeshRenderer>();
	}

	void Start () {
		// At start assign material based on player prefs
		MatNumberSportscar = PlayerPrefs.GetInt("MatNumberSportscar", 0);
		CurrentMat = MatList[MatNumberSportscar];
		meshRenderer0.material = CurrentMat;
	}
}
