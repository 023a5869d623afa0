/*
 * Runs a crossfade between the two cameras through the shared CamFade instance, reversing
 * direction on each call; a call made while a fade runs returns at once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CrossFade : MonoBehaviour
{
	public Camera camera1;
	public Camera camera2;
	public float fadeTime=1.0f;
	bool inProgress;
	bool swap;
	
	public virtual IEnumerator DoFade ()
	{
		if (inProgress)
			yield break;
		inProgress = true;
		swap = !swap;
		yield return new WaitForEndOfFrame();
		// On the first call swap becomes true, so the fade goes from camera1 to camera2; the next
		// call goes back.
		yield return StartCoroutine (CamFade.use.CrossFade (!swap ? camera2 : camera1, !swap ? camera1 : camera2, fadeTime));
		inProgress = false;
	}
}
