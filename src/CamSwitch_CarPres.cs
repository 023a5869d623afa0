/*
 * Cycles through an array of cameras, enabling one every three seconds. After twelve seconds it
 * runs a short fade that enables the main and second cameras, stops the cycling and deactivates
 * its own object tree.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CamSwitch_CarPres : MonoBehaviour
{
	public Camera camera1;
	public Camera camera2;
	public float fadeTime=3.0f;
	
	public GameObject mainCam;
	public Camera[] cameras;
	public int cameraIndex;
	
	public virtual IEnumerator Start ()
	{
		if(mainCam==null && GameObject.Find("Main_Camera"))
			mainCam = GameObject.Find("Main_Camera");
		
		foreach(Camera cam in cameras)
			ToggleCam(cam, false);
		
		// An index outside the array, such as 5 with four cameras, resets to 0, so exactly one
		// camera starts enabled.
		if(cameraIndex < 0 || cameraIndex >= cameras.Length)
			cameraIndex = 0;
		
		ToggleCam(cameras[cameraIndex] , true);
		
		InvokeRepeating("SwitchCamera", 3, 3);
		
		yield return new WaitForSeconds(12f);		
		yield return StartCoroutine(DoFade());
		mainCam.SetActive(true);
		CancelInvoke("SwitchCamera");
		SetActiveRecursively2.SetGoActiveRecursively(gameObject, false);
	}
	
	public virtual void ToggleCam ( Camera cam ,bool enabled)
	{
		cam.enabled = enabled;
	}
	
	public virtual void SwitchCamera ()
	{
		ToggleCam(cameras[cameraIndex], false);
		// Wraps around: with four cameras, index 3 advances to (3 + 1) % 4 = 0.
		cameraIndex = (cameraIndex + 1) % cameras.Length;
		ToggleCam(cameras[cameraIndex], true);
	}

	public virtual IEnumerator DoFade ()
	{
		mainCam.camera.enabled = true;
		yield return new WaitForEndOfFrame();
		camera2.enabled = true;

	}
}
