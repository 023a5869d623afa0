using UnityEngine;
using System.Collections;

/// <summary>
/// Raises this camera's depth to 4 at once, waits nine seconds, then uses OrbitCamController to
/// move it over three seconds to the offset point in its local space while turning toward the
/// target.
/// </summary>
[System.Serializable]
public class CarPres_Cam04 : MonoBehaviour
{
	public float targetPosX = -0.5f;
	public float targetPosY = 1f;
	public float targetPosZ = 2.2f;
	public Transform target;

	public virtual IEnumerator Start ()
	{
		camera.depth = 4;
		yield return new WaitForSeconds(9f);
		OrbitCamController orbitCamera = gameObject.GetComponent(typeof(OrbitCamController)) as OrbitCamController;
		StartCoroutine(orbitCamera.MoveFromToPosition(transform.position, transform.TransformPoint( targetPosX ,targetPosY ,targetPosZ),3f));
		StartCoroutine(orbitCamera.RotateToObject(target,3f));
	}
}
