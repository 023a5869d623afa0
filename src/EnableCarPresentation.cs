/*
 * Checks every 0.1 seconds for a Player-tagged object; once one exists, it activates the car
 * presentation tree and then stops both checking and updating.
 */
using UnityEngine;

[System.Serializable]
public class EnableCarPresentation : MonoBehaviour
{
	public GameObject carPresentation;

	public virtual void Start ()
	{
		InvokeRepeating("PlayerExists", 0.02f, 0.1f);
	}
	
	public virtual void PlayerExists ()
	{
		if(GameObject.FindWithTag("Player")){
			SetActiveRecursively2.SetGoActiveRecursively(carPresentation, true);
			CancelInvoke();
			enabled = false;
		}
	}
}
