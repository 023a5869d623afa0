using UnityEngine;

public class ChangeCarMatRebelGame : MonoBehaviour{
	
	public GameObject[] game_objects;
	MeshRenderer meshRenderer0;
	MeshRenderer meshRenderer1;
	
	public Material CurrentMat;
	public Material[] MatList;
	public int MatNumberRebel;

	void Awake(){
		
		// Find the meshrenderers component here in awake
		meshRenderer0 = game_objects[0].GetComponent<MeshRenderer>();
		meshRenderer1 = game_objects[1].GetComponent<MeshRenderer>();
	}

	void Start () {
		// At start assign material based on player prefs
		MatNumberRebel = PlayerPrefs.GetInt("MatNumberRebel", 0);
		CurrentMat = MatList[MatNumberRebel];
		meshRenderer0.material = CurrentMat;
		meshRenderer1.material = CurrentMat;
	}
}
