/*
 * Raises this camera's depth to 4 and starts two four-second OrbitCamController coroutines: one
 * moves the camera to the offset point in its local space, and one is passed the camera's own
 * transform as the object to rotate toward.
 */
using UnityEngine;

[System.Serializable]
public class RotateAroundCar : MonoBehaviour
{
	public float targetPosX = 6.2f;
	public float targetPosY = -1f;
	public float targetPosZ = 2.6f;
	public float seconds = 1f;

	public virtual void Start ()
	{
		camera.depth = 4;
		OrbitCamController orbitCamera = gameObject.GetComponent(typeof(OrbitCamController)) as OrbitCamController;
		StartCoroutine(orbitCamera.MoveFromToPosition(transform.position, transform.TransformPoint( targetPosX ,targetPosY ,targetPosZ),4f));
		StartCoroutine(orbitCamera.RotateToObject(transform,4f));
	}
}
