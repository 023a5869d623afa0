/*
 * Runs a car showroom: each frame the camera turns toward the Transform in LookObjects at index
 * CarNum and is sent toward x = CarNum*10. Arrow keys or the on-screen < and > buttons change
 * CarNum with wraparound, close the race menus and re-enable the matching car-color script after a
 * short delay. Return saves CarNum as selectedCarPref and opens SelectMenuGUI, and O toggles a
 * settings flag that turns the color scripts off and back on. Start must fetch every color
 * component before the saved selection can enable one.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SelectCarToDrive : MonoBehaviour
{
   /// <summary>
   /// Indexed by CarNum, so it needs at least CarNum+1 entries; its length also sets MaxCar in
   /// Start.
   /// </summary>
   public Transform[] LookObjects;
   int CarNum = 0;
   int MaxCar = 1;
   Transform target;
   public float damping = 1;
   OrbitCamController orbitCamController;
   /// <summary>
   /// Camera target x: car slots are 10 units apart, so CarNum 3 gives 30.
   /// </summary>
   int currentCamPos = 0;
   int currentCamMaxPos = 10;
   
	public SelectMenuGUI selectMenuGUI;
	public SceneSelect sceneSelect;
	public RaceOptions raceOptions;
				
	
	public GameObject astonBody;
	CarColorAston carColorAston;
	
	public GameObject countachBody;
	CarColorCountach carColorCountach;
	
	public GameObject ferrari360Body;
	CarColorFerrari360 carColorFerrari360;
	
	public GameObject fORD_GTBody;
	CarColorFORD_GT carColorFORD_GT;
	
	public GameObject mustangBody;
	CarColorMustang carColorMustang;
	
	public GameObject gallardoBody;
	CarColorGallardo carColorGallardo;
	
	public GameObject carreraBody;
	CarColorCarrera carColorCarrera;
	
	public GameObject loganBody;
	CarColorLogan carColorLogan;
	
	public GameObject shelbyBody;
	CarColorShelby carColorShelby;
		
	public GUIText enterToSelect;
	
	public GUISkin selCarSkin;
	
	int selectedCarPref;
			
	/// <summary>
	/// Tracks whether the O key has switched to the settings state; toggled in LateUpdate.
	/// </summary>
	bool GameSettingsGUIEnabled;
	
	// Use this for initialization
	public virtual void Start ()
	{
		// Defaults to 0; a stored value outside 0–10 matches no branch and leaves CarNum at 0 with
		// no color script enabled.
		selectedCarPref = PlayerPrefs.GetInt("selectedCarPref", 0);
		
		orbitCamController = (OrbitCamController)gameObject.GetComponent(typeof(OrbitCamController));
		
		carColorFORD_GT = (CarColorFORD_GT)fORD_GTBody.GetComponent(typeof(CarColorFORD_GT));
		carColorFerrari360 = (CarColorFerrari360)ferrari360Body.GetComponent(typeof(CarColorFerrari360));
		carColorMustang = (CarColorMustang)mustangBody.GetComponent(typeof(CarColorMustang));
		carColorGallardo = (CarColorGallardo)gallardoBody.GetComponent(typeof(CarColorGallardo));
		carColorCarrera = (CarColorCarrera)carreraBody.GetComponent(typeof(CarColorCarrera));
		carColorCountach = (CarColorCountach)countachBody.GetComponent(typeof(CarColorCountach));
		carColorAston = (CarColorAston)astonBody.GetComponent(typeof(CarColorAston));
		carColorLogan = (CarColorLogan)loganBody.GetComponent(typeof(CarColorLogan));
		carColorShelby = (CarColorShelby)shelbyBody.GetComponent(typeof(CarColorShelby));
		
		// Indices 1 and 6 set CarNum but enable no color script; ManageCarColorScripts treats them
		// the same way.
		if(selectedCarPref == 0)
		{
			CarNum = 0;
			carColorFORD_GT.enabled = true;
		}
		else if(selectedCarPref == 1)
		{
			CarNum = 1;
		}
		else if(selectedCarPref == 2)
		{
			CarNum = 2;
			carColorFerrari360.enabled = true;
		}
		else if(selectedCarPref == 3)
		{
			CarNum = 3;
			carColorMustang.enabled = true;
		}
		else if(selectedCarPref == 4)
		{
			CarNum = 4;
			carColorGallardo.enabled = true;
		}
		else if(selectedCarPref == 5)
		{
			CarNum = 5;
			carColorCarrera.enabled = true;
		}
		else if(selectedCarPref == 6)
		{
			CarNum = 6;
		}
		else if(selectedCarPref == 7)
		{
			CarNum = 7;
			carColorCountach.enabled = true;
		}
		else if(selectedCarPref == 8)
		{
			CarNum = 8;
			carColorAston.enabled = true;
		}
		else if(selectedCarPref == 9)
		{
			CarNum = 9;
			carColorLogan.enabled = true;
		}
		else if(selectedCarPref == 10)
		{
			CarNum = 10;
			carColorShelby.enabled = true;
		}
		
		currentCamPos = CarNum*10;

        // With 11 look objects MaxCar is 10 and currentCamMaxPos is 100, the x used when wrapping
        // backward from car 0.
        MaxCar = LookObjects.Length-1;
		
		currentCamMaxPos = MaxCar*10;

       // Freezing rotation keeps physics from turning the camera, so only the Slerp in LateUpdate
       // sets its rotation.
       if (rigidbody) rigidbody.freezeRotation = true;

	}
	
	public virtual void DisableCarColorScripts ()
	{
		// Turns off all nine color scripts so the caller can then enable just the current car's
		// script.
		carColorFORD_GT.enabled = false;
		carColorFerrari360.enabled = false;
		carColorMustang.enabled = false;
		carColorGallardo.enabled = false;
		carColorCarrera.enabled = false;
		carColorCountach.enabled = false;
		carColorAston.enabled = false;
		carColorLogan.enabled = false;
		carColorShelby.enabled = false;
	}
	
	public virtual IEnumerator ManageCarColorScripts ()
	{
		// After the 0.1 s wait CarNum is read as it is then, not as it was when the coroutine
		// started, so several quick presses all end on the latest car.
		yield return new WaitForSeconds (0.1f);

		if(CarNum == 0)
		{
			DisableCarColorScripts();
			carColorFORD_GT.enabled = true;
		}
		else if(CarNum == 1)
		{
			DisableCarColorScripts();
		}
		else if(CarNum == 2)
		{
			DisableCarColorScripts();
			carColorFerrari360.enabled = true;
		}
		else if(CarNum == 3)
		{
			DisableCarColorScripts();
			carColorMustang.enabled = true;
		}
		else if(CarNum == 4)
		{
			DisableCarColorScripts();
			carColorGallardo.enabled = true;
		}
		else if(CarNum == 5)
		{
			DisableCarColorScripts();
			carColorCarrera.enabled = true;
		}
		else if(CarNum == 6)
		{
			DisableCarColorScripts();
		}
		else if(CarNum == 7)
		{
			DisableCarColorScripts();
			carColorCountach.enabled = true;
		}
		else if(CarNum == 8)
		{
			DisableCarColorScripts();
			carColorAston.enabled = true;
		}
		else if(CarNum == 9)
		{
			DisableCarColorScripts();
			carColorLogan.enabled = true;
		}
		else if(CarNum == 10)
		{
			DisableCarColorScripts();
			carColorShelby.enabled = true;
		}
		
	}
	
	public virtual void LateUpdate ()
	{
		
       // The null check below skips aiming when this slot of LookObjects is empty.
       target = LookObjects[CarNum];

        if (target)
        {

            // Look rotation viewport -> quaternion
            var rotation = Quaternion.LookRotation(target.position - transform.position);
            // Over time towards that rotation on the viewport
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
        }
		
		// A new coroutine starts every frame with the camera's current position, the slot target
		// (currentCamPos, 1.5, -5) and a duration argument of 2.5.
		StartCoroutine( orbitCamController.MoveFromToPosition(transform.position, new Vector3(currentCamPos, 1.5f, -5), 2.5f) );
		
		if(Input.GetKeyUp(KeyCode.RightArrow))
			SmoothLookAtNextCar();
		
		if(Input.GetKeyUp(KeyCode.LeftArrow))
			SmoothLookAtPreviousCar();
		
		
		// Color scripts go off before the menu opens; the saved CarNum is what Start reads back on
		// the next load.
		if(Input.GetKeyUp(KeyCode.Return))
		{
			
			DisableCarColorScripts();
			
			PlayerPrefs.SetInt("selectedCarPref", CarNum);
			
			selectMenuGUI.enabled = true;

            enterToSelect.gameObject.SetActive(false);
		
		}
		
		// First press sets the flag and turns the color scripts off; the next press clears it and
		// restores the current car's script after the coroutine delay.
		if(Input.GetKeyUp(KeyCode.O))
			if(!GameSettingsGUIEnabled)
			{
				GameSettingsGUIEnabled = true;

				DisableCarColorScripts();
           }
			else
			{
				GameSettingsGUIEnabled = false;

				StartCoroutine( ManageCarColorScripts() );
			}
	}
	
	public virtual void OnGUI ()
	{
		GUI.skin = selCarSkin;
		
		
		// 64×64 buttons sit 20 px from the left and right edges, centred vertically, and call the
		// same methods as the arrow keys.
		if(GUI.Button(new Rect(20, (Screen.height/2)-32, 64, 64), "<" ))
			SmoothLookAtPreviousCar();
		
		if(GUI.Button(new Rect(Screen.width-84, (Screen.height/2)-32, 64, 64), ">" ))
			SmoothLookAtNextCar();
		
	}
	
	public virtual void SmoothLookAtNextCar ()
	{
		// Wraps from MaxCar back to 0; otherwise advances one slot, e.g. CarNum 4 becomes 5 and
		// the camera target x 50.
		if(CarNum==MaxCar)
		{
			CarNum=0;
			
			currentCamPos = 0;
		}
		else
		{
			CarNum++;
			
			currentCamPos = CarNum*10;
		}
		
		
		// Changing cars closes the race menus and shows the Enter prompt again, so Return has to
		// be pressed again to reopen the select menu.
		selectMenuGUI.enabled = false;
		sceneSelect.enabled = false;
		raceOptions.enabled = false;

        enterToSelect.gameObject.SetActive(true);
		
		StartCoroutine( ManageCarColorScripts() );	
	}
	
	
	public virtual void SmoothLookAtPreviousCar ()
	{

		// Wraps from 0 to MaxCar and currentCamMaxPos, which equals MaxCar*10; otherwise steps
		// back one slot.
		if(CarNum==0)
		{
			CarNum=MaxCar;
			
			currentCamPos = currentCamMaxPos;
		}
		else
		{
			CarNum--;
			
			currentCamPos = CarNum*10;
		}
		
		selectMenuGUI.enabled = false;
		sceneSelect.enabled = false;
		raceOptions.enabled = false;

        enterToSelect.gameObject.SetActive(true);
			
		StartCoroutine( ManageCarColorScripts() );
	}
}
