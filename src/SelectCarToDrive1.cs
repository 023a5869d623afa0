/*
 * Drives a car-selection camera that turns toward LookObjects[CarNum] each frame and asks
 * OrbitCamController to move it to an x of ten units per car, with the arrow keys stepping through
 * cars and wrapping around. A saved selectedCarPref of 0 to 7 picks the starting car, while a
 * higher value makes Start hand control to SelectCarToDrive2 on the same GameObject. Only the
 * MirrorReflection of the current car's flat cylinder is left enabled.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SelectCarToDrive1 : MonoBehaviour
{
	public Transform[] LookObjects;
	public Vector3 offset;
	/// <summary>
	/// CarNum indexes both LookObjects and FlatCylinders; MaxCar is the last valid index,
	/// recomputed in OnEnable.
	/// </summary>
	int CarNum = 0, MaxCar = 1;
	Transform target;
	public float damping = 1.0f;
	public GameObject[] FlatCylinders;
	MirrorReflection flatCylinderScript0;
	MirrorReflection flatCylinderScript1;
	MirrorReflection flatCylinderScript2;
	MirrorReflection flatCylinderScript3;
	MirrorReflection flatCylinderScript4;
	MirrorReflection flatCylinderScript5;
	MirrorReflection flatCylinderScript6;
	MirrorReflection flatCylinderScript7;
	Transform myTransform;
	OrbitCamController orbitCamController;
	SelectCarToDrive2 selectCarToDrive2;
	/// <summary>
	/// Camera target x, kept at CarNum * 10; currentCamMaxPos is the value for MaxCar.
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
		selectCarToDrive2 = GetComponent(typeof(SelectCarToDrive2)) as SelectCarToDrive2;
		// MirrorReflection Components of Flat Cylinders
		flatCylinderScript0 = FlatCylinders[0].GetComponent(typeof(MirrorReflection)) as MirrorReflection;
		// FlatCylinders needs at least eight entries; a shorter array throws and the rest of
		// OnEnable is skipped.
		flatCylinderScript1 = FlatCylinders[1].GetComponent(typeof(MirrorReflection)) as MirrorReflection;
		flatCylinderScript2 = FlatCylinders[2].GetComponent(typeof(MirrorReflection)) as MirrorReflection;
		flatCylinderScript3 = FlatCylinders[3].GetComponent(typeof(MirrorReflection)) as MirrorReflection;
		flatCylinderScript4 = FlatCylinders[4].GetComponent(typeof(MirrorReflection)) as MirrorReflection;
		flatCylinderScript5 = FlatCylinders[5].GetComponent(typeof(MirrorReflection)) as MirrorReflection;
		flatCylinderScript6 = FlatCylinders[6].GetComponent(typeof(MirrorReflection)) as MirrorReflection;
		flatCylinderScript7 = FlatCylinders[7].GetComponent(typeof(MirrorReflection)) as MirrorReflection;
		// Preferences 0 to 7 become CarNum directly; any other value leaves CarNum as it was, 0 on
		// first enable or the last browsed car later.
		if (selectedCarPref == 0)
		CarNum = selectedCarPref;
		else if (selectedCarPref == 1)
		CarNum = selectedCarPref;
		else if (selectedCarPref == 2)
		CarNum = selectedCarPref;
		else if (selectedCarPref == 3)
		CarNum = selectedCarPref;
		else if (selectedCarPref == 4)
		CarNum = selectedCarPref;
		else if (selectedCarPref == 5)
		CarNum = selectedCarPref;
		else if (selectedCarPref == 6)
		CarNum = selectedCarPref;
		else if (selectedCarPref == 7)
		CarNum = selectedCarPref;
		// Example: a saved preference of 3 gives CarNum 3 and a camera x of 30.
		currentCamPos = CarNum * 10;
		// With eight LookObjects, MaxCar is 7 and currentCamMaxPos is 70.
		MaxCar = LookObjects.Length - 1;
		currentCamMaxPos = MaxCar * 10;
		StartCoroutine(ManageFlatCylinderScripts());
		#pragma warning disable 0618
		// Frozen rotation keeps physics from turning the camera, so only the Slerp in LateUpdate
		// orients it.
		if (rigidbody)
			rigidbody.freezeRotation = true;
		#pragma warning restore 0618
	}
	IEnumerator Start ()
	{
		// Start runs once per component, so this hand-off happens only on the first enable, not
		// when SelectCarToDrive2 re-enables this script.
		yield return new WaitForSeconds (0.2f);
		if (selectedCarPref > 7)
		{
			ManageGuiScripts();
			selectCarToDrive2.enabled = true;
			enabled = false;
		}
	}
	void DisableFlatCylinderScripts()
	{
		flatCylinderScript0.enabled = false;
		flatCylinderScript1.enabled = false;
		flatCylinderScript2.enabled = false;
		flatCylinderScript3.enabled = false;
		flatCylinderScript4.enabled = false;
		flatCylinderScript5.enabled = false;
		flatCylinderScript6.enabled = false;
		flatCylinderScript7.enabled = false;
	}
	/// <summary>
	/// Turns all eight reflections off, waits 0.1 s, then enables the one for CarNum. The
	/// comparison is re-read after the wait, so if a key press changed CarNum meanwhile, this run
	/// leaves its cylinder off and the newer run enables the right one.
	/// </summary>
	IEnumerator ManageFlatCylinderScripts()
	{
		if (CarNum == 0)
		{
			DisableFlatCylinderScripts();
			yield return new WaitForSeconds(0.1f);
			flatCylinderScript0.enabled = CarNum == 0;
		}
		else if (CarNum == 1)
		{
			DisableFlatCylinderScripts();
			yield return new WaitForSeconds(0.1f);
			flatCylinderScript1.enabled = CarNum == 1;
		}
		else if (CarNum == 2)
		{
			DisableFlatCylinderScripts();
			yield return new WaitForSeconds(0.1f);
			flatCylinderScript2.enabled = CarNum == 2;
		}
		else if (CarNum == 3)
		{
			DisableFlatCylinderScripts();
			yield return new WaitForSeconds(0.1f);
			flatCylinderScript3.enabled = CarNum == 3;
		}
		else if (CarNum == 4)
		{
			DisableFlatCylinderScripts();
			yield return new WaitForSeconds(0.1f);
			flatCylinderScript4.enabled = CarNum == 4;
		}
		else if (CarNum == 5)
		{
			DisableFlatCylinderScripts();
			yield return new WaitForSeconds(0.1f);
			flatCylinderScript5.enabled = CarNum == 5;
		}
		else if (CarNum == 6)
		{
			DisableFlatCylinderScripts();
			yield return new WaitForSeconds(0.1f);
			flatCylinderScript6.enabled = CarNum == 6;
		}
		else if (CarNum == 7)
		{
			DisableFlatCylinderScripts();
			yield return new WaitForSeconds(0.1f);
			flatCylinderScript7.enabled = CarNum == 7;
		}
	}
	void LateUpdate ()
	{
		// Choose the object the camera looks at
		target = LookObjects[CarNum];
		// Look at and dampen the rotation
		if (target)
		{
			Quaternion rotation = Quaternion.LookRotation(target.position + offset - myTransform.position);
			// Covers deltaTime * damping of the remaining angle per frame, about a sixtieth at 60
			// fps with damping 1.
			myTransform.rotation = Quaternion.Slerp(myTransform.rotation, rotation, Time.deltaTime * damping);
		}
		// A new MoveFromToPosition coroutine starts every frame toward (currentCamPos, 1.8, -5).
		StartCoroutine(orbitCamController.MoveFromToPosition(myTransform.position, new Vector3(currentCamPos , 1.8f, -5), 3f));
		if (Input.GetKeyUp(KeyCode.RightArrow))
		SmoothLookAtNextCar();
		if (Input.GetKeyUp(KeyCode.LeftArrow))
		SmoothLookAtPreviousCar();
		if (Input.GetKeyUp(KeyCode.UpArrow))
		{
			// Switches to the second row of cars; this script stops updating once
			// SelectCarToDrive2 takes over.
			ManageGuiScripts();
			selectCarToDrive2.enabled = true;
			enabled = false;
		}
		if (Input.GetKeyUp(KeyCode.Return))
		{
			// Stores 0 to 7, read back by OnEnable next time.
			PlayerPrefs.SetInt("selectedCarPref", CarNum);
			selectMenuGUI.enabled = true;
			enterToSelect.gameObject.SetActive(false);
		}
		if (Input.GetKeyUp(KeyCode.O))
		{
			// The flag is only toggled here; the second press re-runs the cylinder coroutine to
			// restore the current reflection.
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
		// Example: with MaxCar 7, car 7 wraps to 0 and camera x to 0.
		if (CarNum == MaxCar)
		{
			CarNum = 0;
			currentCamPos = 0;
		}
		else
		{
			CarNum++;
			currentCamPos = CarNum * 10;
		}
		// Changing car closes any open menu and shows enterToSelect again.
		ManageGuiScripts();
		StartCoroutine(ManageFlatCylinderScripts());
	}
	public void SmoothLookAtPreviousCar ()
	{
		if (CarNum == 0)
		{
			CarNum = MaxCar;
			currentCamPos = currentCamMaxPos;
		}
		else
		{
			CarNum--;
			currentCamPos = CarNum * 10;
		}
		ManageGuiScripts();
		StartCoroutine(ManageFlatCylinderScripts());
	}
}
