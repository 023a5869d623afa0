/*
 * Runs the second row of the car-selection screen with the same camera logic as SelectCarToDrive1,
 * but on local indices 0 to 6 that map to saved preferences 8 to 14, with seven flat-cylinder
 * reflections and the camera at z = 5 instead of -5. The Down arrow returns control to
 * SelectCarToDrive1, and Return saves the preference with the offset of 8 added back.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SelectCarToDrive2 : MonoBehaviour
{
	public Transform[] LookObjects;
	public Vector3 offset;
	/// <summary>
	/// CarNum2 is a local index into LookObjects and FlatCylinders; the saved preference is CarNum2
	/// + 8.
	/// </summary>
	int CarNum2 = 0, MaxCar = 1;
	Transform target;
	public float damping = 1.0f;
	public GameObject[] FlatCylinders;
	MirrorReflection flatCylinderScript8;
	MirrorReflection flatCylinderScript9;
	MirrorReflection flatCylinderScript10;
	MirrorReflection flatCylinderScript11;
	MirrorReflection flatCylinderScript12;
	MirrorReflection flatCylinderScript13;
	MirrorReflection flatCylinderScript14;
	Transform myTransform;
	OrbitCamController orbitCamController;
	SelectCarToDrive1 selectCarToDrive1;
	/// <summary>
	/// Camera target x, kept at CarNum2 * 10, so both rows use the same x spacing.
	/// </summary>
	int currentCamPos = 0, currentCamMaxPos = 10;
	public SelectMenuGUI selectMenuGUI;
	public SceneSelect sceneSelect;
	public RaceOptions raceOptions;
	public EliminationOptions eliminationOptions;
	public GUIText enterToSelect;
	public GUISkin selCarSkin;
	int selectedCarPref;
	bool GameSettingsGUIEnabled;
	void OnEnable ()
	{
		myTransform = transform;
		selectedCarPref = PlayerPrefs.GetInt("selectedCarPref", 0);
		orbitCamController = GetComponent(typeof(OrbitCamController)) as OrbitCamController;
		selectCarToDrive1 = GetComponent(typeof(SelectCarToDrive1)) as SelectCarToDrive1;
		// MirrorReflection Components of Flat Cylinders
		flatCylinderScript8 = FlatCylinders[0].GetComponent(typeof(MirrorReflection)) as MirrorReflection;
		// FlatCylinders here needs at least seven entries, or OnEnable throws before reading the
		// preference.
		flatCylinderScript9 = FlatCylinders[1].GetComponent(typeof(MirrorReflection)) as MirrorReflection;
		flatCylinderScript10 = FlatCylinders[2].GetComponent(typeof(MirrorReflection)) as MirrorReflection;
		flatCylinderScript11 = FlatCylinders[3].GetComponent(typeof(MirrorReflection)) as MirrorReflection;
		flatCylinderScript12 = FlatCylinders[4].GetComponent(typeof(MirrorReflection)) as MirrorReflection;
		flatCylinderScript13 = FlatCylinders[5].GetComponent(typeof(MirrorReflection)) as MirrorReflection;
		flatCylinderScript14 = FlatCylinders[6].GetComponent(typeof(MirrorReflection)) as MirrorReflection;
		// Example: preference 11 gives CarNum2 3 and camera x 30; a preference below 8, such as
		// one set while this row was disabled, leaves CarNum2 unchanged.
		if (selectedCarPref == 8)
		CarNum2 = selectedCarPref - 8;
		else if (selectedCarPref == 9)
		CarNum2 = selectedCarPref - 8;
		else if (selectedCarPref == 10)
		CarNum2 = selectedCarPref - 8;
		else if (selectedCarPref == 11)
		CarNum2 = selectedCarPref - 8;
		else if (selectedCarPref == 12)
		CarNum2 = selectedCarPref - 8;
		else if (selectedCarPref == 13)
		CarNum2 = selectedCarPref - 8;
		else if (selectedCarPref == 14)
		CarNum2 = selectedCarPref - 8;
		currentCamPos = CarNum2 * 10;
		// With seven LookObjects, MaxCar is 6 and currentCamMaxPos is 60.
		MaxCar = LookObjects.Length - 1;
		currentCamMaxPos = MaxCar * 10;
		StartCoroutine(ManageFlatCylinderScripts());
		#pragma warning disable 0618
		if (rigidbody)
			rigidbody.freezeRotation = true;
		#pragma warning restore 0618
	}
	void DisableFlatCylinderScripts()
	{
		flatCylinderScript8.enabled = false;
		flatCylinderScript9.enabled = false;
		flatCylinderScript10.enabled = false;
		flatCylinderScript11.enabled = false;
		flatCylinderScript12.enabled = false;
		flatCylinderScript13.enabled = false;
		flatCylinderScript14.enabled = false;
	}
	/// <summary>
	/// Disables all seven reflections, waits 0.1 s, then enables the one for CarNum2 only if it
	/// still matches, so overlapping runs from quick key presses settle on the latest car.
	/// </summary>
	IEnumerator ManageFlatCylinderScripts()
	{
		if (CarNum2 == 0)
		{
			DisableFlatCylinderScripts();
			yield return new WaitForSeconds(0.1f);
			flatCylinderScript8.enabled = CarNum2 == 0;
		}
		else if (CarNum2 == 1)
		{
			DisableFlatCylinderScripts();
			yield return new WaitForSeconds(0.1f);
			flatCylinderScript9.enabled = CarNum2 == 1;
		}
		else if (CarNum2 == 2)
		{
			DisableFlatCylinderScripts();
			yield return new WaitForSeconds(0.1f);
			flatCylinderScript10.enabled = CarNum2 == 2;
		}
		else if (CarNum2 == 3)
		{
			DisableFlatCylinderScripts();
			yield return new WaitForSeconds(0.1f);
			flatCylinderScript11.enabled = CarNum2 == 3;
		}
		else if (CarNum2 == 4)
		{
			DisableFlatCylinderScripts();
			yield return new WaitForSeconds(0.1f);
			flatCylinderScript12.enabled = CarNum2 == 4;
		}
		else if (CarNum2 == 5)
		{
			DisableFlatCylinderScripts();
			yield return new WaitForSeconds(0.1f);
			flatCylinderScript13.enabled = CarNum2 == 5;
		}
		else if (CarNum2 == 6)
		{
			DisableFlatCylinderScripts();
			yield return new WaitForSeconds(0.1f);
			flatCylinderScript14.enabled = CarNum2 == 6;
		}
	}
	void LateUpdate ()
	{
		// Choose the object the camera looks at
		target = LookObjects[CarNum2];
		// Look at and dampen the rotation
		if (target)
		{
			Quaternion rotation = Quaternion.LookRotation(target.position + offset - myTransform.position);
			// Eases the rotation toward the aim by deltaTime * damping per frame.
			myTransform.rotation = Quaternion.Slerp(myTransform.rotation, rotation, Time.deltaTime * damping);
		}
		// Positive z places the camera on the opposite side from SelectCarToDrive1's -5; a new
		// move coroutine starts every frame.
		StartCoroutine(orbitCamController.MoveFromToPosition(myTransform.position, new Vector3(currentCamPos , 1.8f, 5), 3f));
		if (Input.GetKeyUp(KeyCode.RightArrow))
		SmoothLookAtNextCar();
		if (Input.GetKeyUp(KeyCode.LeftArrow))
		SmoothLookAtPreviousCar();
		// Returns to the first row; SelectCarToDrive1's OnEnable reads the saved preference, which
		// only moves its car for values 0 to 7.
		if (Input.GetKeyUp(KeyCode.DownArrow))
		{
			ManageGuiScripts();
			selectCarToDrive1.enabled = true;
			enabled = false;
		}
		if (Input.GetKeyUp(KeyCode.Return))
		{
			// Example: CarNum2 3 is stored as 11, which SelectCarToDrive1's Start hands back to
			// this row.
			PlayerPrefs.SetInt("selectedCarPref", CarNum2 + 8);
			selectMenuGUI.enabled = true;
			enterToSelect.gameObject.SetActive(false);
		}
		if (Input.GetKeyUp(KeyCode.O))
		{
			// The second O press re-runs the cylinder coroutine to restore the current reflection.
			if (!GameSettingsGUIEnabled)
			{
				GameSettingsGUIEnabled = true;
			}
			else
			{
				GameSettingsGUIEnabled = false;
				StartCoroutine(ManageFlatCylinderScripts());
			}
		}
	}
	void ManageGuiScripts()   // handle the existence of other GUI scripts and GUIText component
	{
		selectMenuGUI.enabled = false;
		sceneSelect.enabled = false;
		raceOptions.enabled = false;
		eliminationOptions.enabled = false;
		enterToSelect.gameObject.SetActive(true);
	}
	public void SmoothLookAtNextCar ()
	{
		// Example: with MaxCar 6, car 6 wraps to 0 and camera x to 0.
		if (CarNum2 == MaxCar)
		{
			CarNum2 = 0;
			currentCamPos = 0;
		}
		else
		{
			CarNum2++;
			currentCamPos = CarNum2 * 10;
		}
		ManageGuiScripts();
		StartCoroutine(ManageFlatCylinderScripts());
	}
	public void SmoothLookAtPreviousCar ()
	{
		// From car 0 this jumps to MaxCar, using the precomputed currentCamMaxPos.
		if (CarNum2 == 0)
		{
			CarNum2 = MaxCar;
			currentCamPos = currentCamMaxPos;
		}
		else
		{
			CarNum2--;
			currentCamPos = CarNum2 * 10;
		}
		ManageGuiScripts();
		StartCoroutine(ManageFlatCylinderScripts());
	}
}
