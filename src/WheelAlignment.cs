/*
 * Aligns this wheel mesh to its collider each frame, adding doubled steer angle and accumulated
 * spin.
 */
using System;
using UnityEngine;

[Serializable]
public class WheelAlignment : MonoBehaviour
{
    public WheelCollider CorrespondingCollider;
    private float RotationValue = 0f;

    public virtual void Update()
    {
        transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler( RotationValue, CorrespondingCollider.steerAngle*2f, 0f);
        // rpm times 6 converts revolutions per minute to degrees per second.
        RotationValue += CorrespondingCollider.rpm*6 * Time.deltaTime;
    }
}
