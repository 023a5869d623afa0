/*
 * Places a camera at a scroll-controlled distance from a target. While the mouse has moved within
 * the last delay seconds, mouse input orbits the camera. Otherwise the camera eases back behind
 * the target's heading at the view angle. Each frame the position is rebuilt from the target, the
 * rotation and the distance.
 */
using UnityEngine;

[System.Serializable]
public class CarCamScript : MonoBehaviour
{
	public Transform target;
	
	public float minDistance = 5.0f;
	public float maxDistance = 40.0f;
	
	public float zoomSpeed = 1.0f;

	float distance = 15;
	public float viewAngle = 20;
	public float viewAngleDamping = 2.0f;
	public float rotationDamping = 3.0f;
	
	public float xSpeed = 250.0f;
	public float ySpeed = 120.0f;
	
	public float delay = 2.0f;
	public int yMinLimit = -20;
	public int yMaxLimit = 80;
	float x = 0.0f;
	float y = 0.0f;
	
	float lastMouseMove = 0;
	Vector2 lastMouse = new Vector2(0, 0);

	public virtual void Start ()
	{
		if(!target)      return;

		Vector3 angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;
		Quaternion rotation = Quaternion.Euler(viewAngle,transform.eulerAngles.y, 0);
		transform.position = (target.position);
		transform.position-=(rotation *  Vector3.forward * distance);
		if(rigidbody)
			rigidbody.freezeRotation = true;
		
		// Puts the last move two delays in the past, so Time.time is never below lastMouseMove +
		// delay at start and the camera begins in follow mode.
		lastMouseMove = -delay*2;
	}
	
	public virtual void LateUpdate ()
	{
		if(!target)
			return;

		//Zoom
		distance -= Input.GetAxis("Mouse ScrollWheel") * Time.deltaTime * 1000 * zoomSpeed;
		// For example, a scroll of 0.1 in a 0.02 s frame at zoomSpeed 1 cuts the distance by 2,
		// within the 5 to 40 range.
		distance = Mathf.Clamp(distance, minDistance, maxDistance);

        float mouseX =Input.GetAxis("Mouse X");
        float mouseY =Input.GetAxis("Mouse Y");

		//Track when mouse was last moved
		if(lastMouse != new Vector2(mouseX, mouseY))
		{
			lastMouse = new Vector2(mouseX, mouseY);
			lastMouseMove = Time.time;
		}

		float wantedRotationAngle = 0;
		float currentRotationAngle=0;
		float currentHeight=0;
		Quaternion rotation;

		//Mouse was moved within the delay
		if(Time.time < lastMouseMove+delay)
		{ 
			x += mouseX * xSpeed * 0.02f;// Orbit with the mouse
			y -= mouseY * ySpeed * 0.02f;	
			y = ClampAngle(y, yMinLimit, yMaxLimit);
			rotation = Quaternion.Euler(y, x, 0);
		}
		else
		{
			wantedRotationAngle = target.eulerAngles.y;
			currentRotationAngle = transform.eulerAngles.y;
			currentHeight = transform.eulerAngles.x;
			currentRotationAngle = Mathf.LerpAngle(currentRotationAngle,wantedRotationAngle,rotationDamping*Time.deltaTime);//rotation control
			currentHeight = Mathf.LerpAngle(currentHeight,viewAngle,viewAngleDamping*Time.deltaTime);//height control
			rotation = Quaternion.Euler(currentHeight, currentRotationAngle, 0);
		}

		transform.position = target.position;
		transform.position -= rotation * Vector3.forward * distance;
		transform.LookAt(target);
		// Resyncs x and y from the real orientation so the next mouse orbit starts from the
		// current view; DeltaAngle turns a pitch of 350 into -10 so it fits the clamp.
		if(Time.time > lastMouseMove+delay)
		{
			x = transform.eulerAngles.y;
			y = Mathf.DeltaAngle(0, transform.eulerAngles.x);
		}
	}

	/// <summary>
	/// Wraps by one turn only beyond ±360, then clamps; for example, 370 with limits -20 to 80
	/// becomes 10.
	/// </summary>
	public static float ClampAngle ( float angle ,float min, float max)
	{
		if (angle < -360)
			angle += 360;
		if (angle > 360)
			angle -= 360;
		return Mathf.Clamp (angle, min, max);
	}
}
