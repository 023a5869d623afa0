/*
 * Lets the player cycle two mesh parts of the car through a list of materials and remembers the
 * choice. OnEnable restores the saved list index onto both renderers. The arrow buttons in the
 * "CAR PAINT" window step the index with wraparound, store it, and start a short coroutine that
 * puts the new material on both parts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

   
    public class ChangeCarMatRebel : MonoBehaviour
    {

		public GUISkin gameSkin;
		
		
		
		MeshRenderer meshRenderer0;
		MeshRenderer meshRenderer1;



		public GameObject[] game_objects;
        public Material CurrentMat;
        public Material[] MatList;

		public int MatNumberRebel = 0;


		/// <summary>
		/// Needs at least two game_objects carrying a MeshRenderer and a non-empty MatList, and the
		/// saved index is used as stored.
		/// </summary>
		void OnEnable () {
			meshRenderer0 = game_objects[0].GetComponent<MeshRenderer>();
			meshRenderer1 = game_objects[1].GetComponent<MeshRenderer>();
			
			MatNumberRebel = PlayerPrefs.GetInt("MatNumberRebel");
			
			CurrentMat = MatList[MatNumberRebel];
			meshRenderer0.material = CurrentMat;
			meshRenderer1.material = CurrentMat;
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
			// The index wraps at both ends: with three materials, "<" at 0 gives 2 and ">" at 2
			// gives 0.
			MatNumberRebel--;
			if (MatNumberRebel < 0)
				MatNumberRebel = MatList.Length -1;
			CurrentMat = MatList[MatNumberRebel];
			StartCoroutine(Wait());
			
				PlayerPrefs.SetInt("MatNumberRebel", MatNumberRebel);
		}
		
		if (GUILayout.Button(">")) 
		{
			MatNumberRebel++;
			if (MatNumberRebel > MatList.Length-1)
				MatNumberRebel = 0;
			CurrentMat = MatList[MatNumberRebel];
			StartCoroutine(Wait());
			
				PlayerPrefs.SetInt("MatNumberRebel", MatNumberRebel);
		}
		
		GUILayout.EndHorizontal();



			GUILayout.EndVertical();
		
			GUILayout.EndHorizontal ();
        }
	
		
		IEnumerator Wait() 
		{
			// CurrentMat is read after the delay, so quick repeated clicks end on the last
			// selection.
			yield return new WaitForSeconds(.1f);


			meshRenderer0.material = CurrentMat;
			meshRenderer1.material = CurrentMat;
		
			
		}
				
			
    }
