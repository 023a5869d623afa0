/*
 * Swaps the car body's material among the MatList entries and keeps the selection in PlayerPrefs.
 * OnEnable applies the saved index to the renderer of the first game object. The arrow buttons in
 * the "CAR PAINT" window move the index with wraparound, save it, and start Wait, which assigns
 * the new material a tenth of a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

   
    public class ChangeCarMatSportscar : MonoBehaviour
    {

		public GUISkin gameSkin;
		




		public GameObject[] game_objects;
		
		MeshRenderer meshRenderer0;




        public Material CurrentMat;
        public Material[] MatList;

		public int MatNumberSportscar = 0;




		void OnEnable () {
			meshRenderer0 = game_objects[0].GetComponent<MeshRenderer>();

			
			// GetInt returns 0 when the key was never set, so a first run shows MatList[0].
			MatNumberSportscar = PlayerPrefs.GetInt("MatNumberSportscar");
			
			CurrentMat = MatList[MatNumberSportscar];
			meshRenderer0.material = CurrentMat;

		}



		void OnGUI ()
        {

			GUI.skin = gameSkin;
           
            GUI.Window (1, new Rect (110, 20, 180, 100), WindowFunctionColor, "CAR PAINT");
        }

        void WindowFunctionColor (int windowID)
        {
			
            GUI.skin = gameSkin;

			GUILayout.BeginHorizontal ();

			
			GUILayout.BeginVertical();

		
			GUILayout.Space(25);


		
		GUILayout.BeginHorizontal ();
		
		if (GUILayout.Button("<")) 
		{
			MatNumberSportscar--;
			if (MatNumberSportscar < 0)
				MatNumberSportscar = MatList.Length -1;
			CurrentMat = MatList[MatNumberSportscar];
			StartCoroutine(Wait());
			
				PlayerPrefs.SetInt("MatNumberSportscar", MatNumberSportscar);
		}
		
		if (GUILayout.Button(">")) 
		{
			MatNumberSportscar++;
			if (MatNumberSportscar > MatList.Length-1)
				MatNumberSportscar = 0;
			CurrentMat = MatList[MatNumberSportscar];
			StartCoroutine(Wait());
			
				PlayerPrefs.SetInt("MatNumberSportscar", MatNumberSportscar);
		}
		
		GUILayout.EndHorizontal();



			GUILayout.EndVertical();
		
			GUILayout.EndHorizontal ();
        }
	
		
		IEnumerator Wait() 
		{
			// CurrentMat is read only after the delay, so when several clicks fall inside it, each
			// coroutine applies the latest choice.
			yield return new WaitForSeconds(.1f);


			meshRenderer0.material = CurrentMat;

		
			
		}
				
			
    }
