using UnityEngine;

/// <summary>
/// Colour helpers.
/// </summary>
public class Colorx
{
	// Eases each channel of 'from' toward 'to' by t, clamped to 0..1.
	public static Color Slerp (Color from, Color to, float t)
	{
		return new Color(Mathf.Lerp(from.r, to.r, t), Mathf.Lerp(from.g, to.g, t), Mathf.Lerp(from.b, to.b, t), Mathf.Lerp(from.a, to.a, t));
	}
}
