using UnityEngine;
using System.Collections;

[System.Serializable]
public class CamFade : MonoBehaviour
{
	private Texture tex;
	private RenderTexture renderTex;
	private Texture2D tex2D;
	private float alpha;
	private bool reEnableListener;
	[System.NonSerialized]
	public static CamFade use;
	public virtual void Awake ()
	{
		// Only the first instance becomes the shared one; later ones just warn and stay enabled.
		if (use)
			Debug.LogWarning ("Only one instance of ScreenCrossFadePro is allowed");
		else
		{
			use = this;
			// Kept off until CameraSetup so OnGUI draws nothing between fades.
			enabled = false;
		}
	}
	public virtual IEnumerator CrossFade (Camera cam1, Camera cam2, float time)
	{
		// Make a screen texture the size of the display
		if (!tex2D)
			tex2D = new Texture2D (Screen.width, Screen.height, TextureFormat.RGB24, false);
		
		// Observe the screen pixels 
		tex2D.ReadPixels (new Rect (0, 0, Screen.width, Screen.height), 0, 0, false);
		// Apply uploads the grabbed pixels so DrawTexture shows them and not the empty texture.
		tex2D.Apply ();
		tex = tex2D;
		yield return null;
			
		//Turn on this gui, disable the first camera and enable the second one;
		CameraSetup (cam1, cam2, false, true);
		yield return StartCoroutine (AlphaTimer (time));
		CameraCleanup (cam1, cam2);
	}
	public virtual void OnGUI ()
	{
		// Lower GUI depth draws on top, so the snapshot covers both cameras.
		GUI.depth = -999;
		Color color = GUI.color;
		color.a = alpha;
		GUI.color = color;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), tex);
	}
	public virtual IEnumerator AlphaTimer (float time)
	{
		// Example: time 2 gives rate 0.5, so alpha falls from 1 to 0 in about 2 seconds.
		float rate = 1 / time;
		alpha = 1;
		while (alpha > 0) {
			yield return null;
			alpha -= Time.deltaTime * rate;
		}
	}
	public virtual void CameraSetup (Camera cam1, Camera cam2, bool cam1Active, bool enableThis)
	{
		if (enableThis)
			enabled = true;
		// Passing false hides cam1, so only its frozen snapshot fades out over cam2.
		cam1.gameObject.SetActive (cam1Active);
		cam2.gameObject.SetActive (true);
		
		//shouldn't be necessary but unity screws up when more than one audiolistener is active so enable the audiolistener on camera2
		var L = cam2.GetComponent (typeof(AudioListener));
		if (L)
			(L as AudioListener).enabled = true;
	}
	public virtual void CameraCleanup (Camera cam1, Camera cam2)
	{
		// cleanup
		var L = cam1.GetComponent (typeof(AudioListener));
		if (L)
			(L as AudioListener).enabled = false;
		// Leaves only the second camera active and switches the overlay off.
		cam1.gameObject.SetActive (false);
		cam2.gameObject.SetActive (true);
		enabled = false;
	}
}
