using UnityEngine;
using System.Collections;

/// <summary>
/// Moves and turns the camera that it sits on, for the presentation and car selection cameras.
/// </summary>
[System.Serializable]
public class OrbitCamController : MonoBehaviour
{
	// Glides the position from 'from' to 'to' over 'time' seconds; a run started later in a frame
	// wins, so runs started every frame from the current position together close in on 'to'.
	public virtual IEnumerator MoveFromToPosition (Vector3 from, Vector3 to, float time)
	{
		float t = 0;
		while (t < 1)
		{
			t += Time.deltaTime / time;
			transform.position = Vector3.Lerp(from, to, t);
			yield return null;
		}
	}

	// Turns toward the target over 'time' seconds, following it while it moves.
	public virtual IEnumerator RotateToObject (Transform target, float time)
	{
		Quaternion from = transform.rotation;
		float t = 0;
		while (t < 1)
		{
			t += Time.deltaTime / time;
			transform.rotation = Quaternion.Slerp(from, Quaternion.LookRotation(target.position - transform.position), t);
			yield return null;
		}
	}
}
