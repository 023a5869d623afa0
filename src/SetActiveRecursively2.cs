using UnityEngine;

/// <summary>
/// Switches an object and every object below it, as the old SetActiveRecursively did.
/// </summary>
public class SetActiveRecursively2
{
	public static void SetGoActiveRecursively (GameObject go, bool state)
	{
		go.SetActive(state);
		for (int i = 0; i < go.transform.childCount; i++)
			SetGoActiveRecursively(go.transform.GetChild(i).gameObject, state);
	}
}
