/*
 * Raises this camera's depth to 4 and starts two three-second OrbitCamController coroutines: one
 * moves it to the offset point and one turns it toward the target.
 */
using UnityEngine;

[System.Serializable]
public class CarPres_Cam01 : MonoBehaviour
{
	public float targetPosX = 0f;
	public float targetPosY = 0f;
	public float targetPosZ = 6;
	public Transform target;

	public virtual void Start ()
	{
		camera.depth = 4;
		OrbitCamController orbitCamera = gameObject.GetComponent(typeof(OrbitCamController)) as OrbitCamController;
		// TransformPoint reads the offsets in the camera's local space, so (0, 0, 6) is six units
		// along its own forward axis.
		StartCoroutine(orbitCamera.MoveFromToPosition(transform.position, transform.TransformPoint( targetPosX ,targetPosY ,targetPosZ),3f));
		StartCoroutine(orbitCamera.RotateToObject(target,3f));
	}
}
