/*
 * Every changeDelay seconds picks a random opaque target colour, and each frame moves the material
 * colour toward it through Colorx.Slerp by changeSpeed times frame time.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class WackyColor : MonoBehaviour
{
	public float changeDelay = 1f;
	public float changeSpeed = 3f;
	private Color goalColor;
	public virtual IEnumerator Start()
	{
		while ( true )
		{
			goalColor = new Color(UnityEngine.Random.value, UnityEngine.Random.value, UnityEngine.Random.value, 1);

			yield return new WaitForSeconds(changeDelay);
		}
	}

	public virtual void Update()
	{
		this.renderer.material.color = Colorx.Slerp(this.renderer.material.color, goalColor, changeSpeed * Time.deltaTime);
	}
}
