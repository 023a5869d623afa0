/*
 * Polls every two seconds for a Player-tagged object and stops polling once it has stored that
 * object's transform. Each late update then aims this object at the target position plus the
 * offset.
 */
using UnityEngine;

[System.Serializable]
public class CameraLookAt : MonoBehaviour
{
	public Transform target;
	public Vector3 offset;

	public virtual void Start ()
	{
		if (rigidbody) rigidbody.freezeRotation = true;
		InvokeRepeating("PlayerExists", 0.22f, 2.0f);
	}
	
	public virtual void PlayerExists ()
	{
		if(GameObject.FindWithTag("Player")){
			target = GameObject.FindWithTag("Player").transform;
			CancelInvoke();
		}
	}

	public virtual void LateUpdate ()
	{
		if(target)
			transform.LookAt(target.position + offset);
	}
}
