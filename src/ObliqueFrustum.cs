/*
 * At start, skews this camera's projection by writing the two obliqueness values into rows 0 and 1
 * of the projection matrix's third column.
 */
using UnityEngine;

[System.Serializable]
public class ObliqueFrustum : MonoBehaviour
{
	public float horiz;
	public float vert = -0.2f;

	public virtual void Start ()
	{
		SetObliqueness(horiz, vert);
	}

	public virtual void SetObliqueness ( float horizObl ,float vertObl)
	{
		Matrix4x4 mat = camera.projectionMatrix;
		mat[0, 2] = horizObl;
		mat[1, 2] = vertObl;
		camera.projectionMatrix = mat;
	}
}
