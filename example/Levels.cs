// The scenes' part, done by the example host: builds each level out of the game's own components,
// wired as a scene wires them (names, tags, parents, fields). Textures, skins and materials are blank
// placeholders.
using System;
using System.Linq;
using UnityEngine;

public static class Levels
{
	static Levels ()
	{
		Host.LevelLoader = level => Load(level);
	}

	// Unloads everything and builds the level; a level that does not exist leaves the current one.
	public static bool Load (int level)
	{
		// Each case yields a delegate and does not build yet, so Host.Load can run it between
		// unloading and waking. For example, Load(5) picks Track, the same layout as levels 2 to
		// 9, while Load(15) gets null and never reaches Host.Load.
		Action build = level switch
		{
			0 => Showroom,
			1 => Garage,
			>= 2 and <= 9 => Track,
			10 => () => Add<CarColorDiablo>(Body("Diablo", 0, 0, 0)),
			11 => () => Add<CarColorRogueV6>(Body("RogueV6", 0, 0, 0)),
			12 => () => Add<CarColorViper>(Body("Viper", 0, 0, 0)),
			13 => () => MaterialSwap<ChangeCarMatRebel>(Make("Rebel", 0, 0, 0), 2, 4),
			14 => () => MaterialSwap<ChangeCarMatSportscar>(Make("Sportscar", 0, 0, 0), 1, 3),
			_ => null
		};
		if (build == null)
		{
			Console.WriteLine("Level " + level + " does not exist");
			return false;
		}
		// Host.Load unloads first, then runs build while loading is set, so Wake, OnEnable and
		// OnDisable are not called. After that it sets Application.loadedLevel and wakes the
		// scripts on active objects.
		Host.Load(level, build);
		return true;
	}

	// Level 0: two rows of cars on display cylinders, chosen with SelectCarToDrive1 and 2.
	static void Showroom ()
	{
		// Both selectors are wired from this one array, so they share the same menu instances.
		object[] menus = Menus();
		Add<CWSBadge>(Make("CWSBadge", 0, 0, 0));
		GameObject camera = Camera("Camera", 0, 1.8f, -5, null).gameObject;
		Add<OrbitCamController>(camera);
		SelectCarToDrive1 row1 = Wire(Add<SelectCarToDrive1>(camera), menus);
		SelectCarToDrive2 row2 = Wire(Add<SelectCarToDrive2>(camera, false), menus);
		row1.LookObjects = new Transform[8];
		row1.FlatCylinders = new GameObject[8];
		row2.LookObjects = new Transform[7];
		row2.FlatCylinders = new GameObject[7];
		// Cylinders 0 to 7 form the row at z 0 and 8 to 14 the row at z 10, with x = i % 8 * 10.
		// For example, i = 9 gives x 10, z 10 and slot 1 of the second row.
		for (int i = 0; i < 15; i++)
		{
			GameObject cylinder = Body("Cylinder" + i, i % 8 * 10, 0, i < 8 ? 0 : 10);
			Add<MirrorReflection>(cylinder, false);
			// Each car is a child of its cylinder at local height 0.5, so it moves with the
			// cylinder.
			Transform car = Body("Car" + i, 0, 0.5f, 0, cylinder).transform;
			if (i < 8)
			{
				row1.LookObjects[i] = car;
				row1.FlatCylinders[i] = cylinder;
			}
			else
			{
				row2.LookObjects[i - 8] = car;
				row2.FlatCylinders[i - 8] = cylinder;
			}
		}
	}

	// Level 1: eleven cars in a row, chosen with SelectCarToDrive, nine of them with a paint window.
	static void Garage ()
	{
		GameObject camera = Camera("Camera", 0, 1.5f, -5, null).gameObject;
		Add<OrbitCamController>(camera);
		SelectCarToDrive selector = Wire(Add<SelectCarToDrive>(camera), Menus());
		string[] names = { "FORD_GT", "Car1", "Ferrari360", "Mustang", "Gallardo", "Carrera", "Car6", "Countach", "Aston", "Logan", "Shelby" };
		// Car i stands at x = i * 10, so "Aston" at index 8 is at x 80.
		selector.LookObjects = names.Select((name, i) => Body(name, i * 10, 0, 0).transform).ToArray();
		// Each index must match the position of that name in the names array. Indexes 1 and 6 get
		// no paint script.
		selector.fORD_GTBody = Paint<CarColorFORD_GT>(selector, 0);
		selector.ferrari360Body = Paint<CarColorFerrari360>(selector, 2);
		selector.mustangBody = Paint<CarColorMustang>(selector, 3);
		selector.gallardoBody = Paint<CarColorGallardo>(selector, 4);
		selector.carreraBody = Paint<CarColorCarrera>(selector, 5);
		selector.countachBody = Paint<CarColorCountach>(selector, 7);
		selector.astonBody = Paint<CarColorAston>(selector, 8);
		selector.loganBody = Paint<CarColorLogan>(selector, 9);
		selector.shelbyBody = Paint<CarColorShelby>(selector, 10);
	}

	// Levels 2 to 9: the player's car, the painted bodies, the cameras and the mini-maps.
	static void Track ()
	{
		// The player is at (300, 0, 400). The tagged player and its child "CoG" are the objects
		// the cameras and the wheel below refer to.
		GameObject player = Body("Player", 300, 0, 400);
		player.tag = "Player";
		Make("CoG", 0, 0.5f, 0, player).tag = "CoG";
		// The wheel collider and the visible wheel share one local position. The steer angle and
		// rpm are fixed values, because the stub WheelCollider only holds what it is given.
		WheelCollider wheelCollider = Add<WheelCollider>(Make("WheelCollider", 1, 0.3f, 1.5f, player));
		wheelCollider.steerAngle = 15;
		wheelCollider.rpm = 100;
		Add<WheelAlignment>(Body("Wheel", 1, 0.3f, 1.5f, player)).CorrespondingCollider = wheelCollider;

		// The painted bodies stand in a row at z -20, 10 apart from x 0 to 130, with the two
		// material-swap cars at the end.
		Add<CarColorAstonGame>(Body("AstonGame", 0, 0, -20));
		Add<CarColorCarreraGame>(Body("CarreraGame", 10, 0, -20));
		Add<CarColorCountachGame>(Body("CountachGame", 20, 0, -20));
		Add<CarColorDiabloGame>(Body("DiabloGame", 30, 0, -20));
		Add<CarColorFORD_GTGame>(Body("FORD_GTGame", 40, 0, -20));
		Add<CarColorFerrari360Game>(Body("Ferrari360Game", 50, 0, -20));
		Add<CarColorGallardoGame>(Body("GallardoGame", 60, 0, -20));
		Add<CarColorLoganGame>(Body("LoganGame", 70, 0, -20));
		Add<CarColorMustangGame>(Body("MustangGame", 80, 0, -20));
		Add<CarColorRogueV6Game>(Body("RogueV6Game", 90, 0, -20));
		Add<CarColorShelbyGame>(Body("ShelbyGame", 100, 0, -20));
		Add<CarColorViperGame>(Body("ViperGame", 110, 0, -20));
		MaterialSwap<ChangeCarMatRebelGame>(Make("RebelGame", 120, 0, -20), 2, 4);
		MaterialSwap<ChangeCarMatSportscarGame>(Make("SportscarGame", 130, 0, -20), 1, 3);

		// The main camera starts off, 15 behind the player along z and 5 above it.
		Camera main = Camera("Main_Camera", 300, 5, 385, null);
		main.enabled = false;
		Add<CarCamScript>(main.gameObject).target = player.transform;

		// The presentation rig starts inactive. The Presentation object gets it as
		// carPresentation.
		GameObject rig = Make("CarPresentation", 0, 0, 0);
		rig.SetActive(false);
		CamSwitch_CarPres presentation = Add<CamSwitch_CarPres>(rig);
		presentation.cameras = new Camera[4];
		for (int i = 0; i < 4; i++)
		{
			// The cameras are children of the rig at the origin, so PresCam1 to PresCam4 end up at
			// x 296, 298, 300 and 302.
			presentation.cameras[i] = Camera("PresCam" + (i + 1), 296 + i * 2, 1, 394, rig);
			Add<OrbitCamController>(presentation.cameras[i].gameObject);
		}
		Add<CarPres_Cam01>(presentation.cameras[0].gameObject).target = player.transform;
		Add<CarPres_Cam02>(presentation.cameras[1].gameObject).target = player.transform;
		Add<CarPres_Cam03>(presentation.cameras[2].gameObject).target = player.transform;
		Add<CarPres_Cam04>(presentation.cameras[3].gameObject).target = player.transform;
		presentation.camera1 = presentation.cameras[0];
		presentation.camera2 = main;
		Add<EnableCarPresentation>(Make("Presentation", 0, 0, 0)).carPresentation = rig;

		GameObject rotating = Camera("RotateCam", 295, 2, 395, null).gameObject;
		Add<OrbitCamController>(rotating);
		Add<RotateAroundCar>(rotating);
		Camera lookAt = Camera("LookAtCam", 320, 10, 420, null);
		Add<CameraLookAt>(lookAt.gameObject).offset = new Vector3(0, 1, 0);
		Camera oblique = Camera("ObliqueCam", 300, 50, 400, null);
		Add<ObliqueFrustum>(oblique.gameObject);

		MiniMap map = Add<MiniMap>(Make("MiniMap", 0, 0, 0));
		string[] rivals = { "Catamount", "Ferrari", "FORD_GT", "Mustang", "Gallardo", "Porsche", "Stockcar" };
		// Rival i is placed at (200 + 100i, 0, 300 + 50i), so Stockcar, i = 6, is at (800, 0,
		// 600).
		Transform[] comp = rivals.Select((name, i) => Body(name, 200 + i * 100, 0, 300 + i * 50).transform).ToArray();
		foreach (Transform rival in comp)
			typeof(MiniMap).GetField(rival.name).SetValue(map, rival);
		map.Stockcar.gameObject.SetActive(false);
		map.finish = Make("Finish", 725, 0, 725).transform;
		GameObject offsetMap = Make("MiniMapOffset", 0, 0, 0);
		// The offset map starts off. It shares the rivals array and the finish with the mini-map,
		// so both point at the same transforms.
		MiniMapOffset offsets = Add<MiniMapOffset>(offsetMap, false);
		offsets.comp = comp;
		offsets.finish = map.finish;
		Add<EnableMiniMapOffset>(offsetMap);

		Add<CamFade>(Make("CamFade", 0, 0, 0));
		CrossFade crossFade = Add<CrossFade>(Make("CrossFade", 0, 0, 0));
		crossFade.camera1 = lookAt;
		crossFade.camera2 = oblique;
		Add<DoubleTapJs>(Make("DoubleTap", 0, 0, 0));
		Add<LoadNextLevel>(Make("LoadNextLevel", 0, 0, 0));
		Add<WackyColor>(Body("WackyColor", 0, 0, 20));
	}

	// The menus, off until a script turns them on, and the "press Enter" text.
	static object[] Menus ()
	{
		// All four menu scripts sit on one object and start off. SceneSelect is created first
		// because the other three are wired to it.
		GameObject o = Make("Menus", 0, 0, 0);
		SceneSelect scenes = Add<SceneSelect>(o, false);
		RaceOptions race = Wire(Add<RaceOptions>(o, false), scenes);
		EliminationOptions elimination = Wire(Add<EliminationOptions>(o, false), scenes);
		SelectMenuGUI menu = Wire(Add<SelectMenuGUI>(o, false), scenes, race, elimination);
		GUIText enter = Add<GUIText>(Make("EnterToSelect", 0, 0, 0));
		enter.text = "Press Enter to select";
		return new object[] { scenes, race, elimination, menu, enter };
	}

	// The selector's car at that index gets its paint script, off until the selector shows the car.
	static GameObject Paint<T> (SelectCarToDrive selector, int index) where T : Behaviour, new()
	{
		// LookObjects must already be filled, as Garage does before calling this.
		GameObject body = selector.LookObjects[index].gameObject;
		Add<T>(body, false);
		return body;
	}

	/// <summary>
	/// This creates `meshes` child bodies named car.name + "Mesh" + i and `materials` loose
	/// materials named car.name + "Paint" + i. Wire then puts the arrays into the script's empty
	/// fields of those array types. For example, Rebel gets RebelMesh0 and 1 and RebelPaint0 to 3.
	/// </summary>
	static void MaterialSwap<T> (GameObject car, int meshes, int materials) where T : Component, new()
	{
		GameObject[] parts = Enumerable.Range(0, meshes).Select(i => Body(car.name + "Mesh" + i, 0, 0, 0, car)).ToArray();
		Wire(Add<T>(car), parts, Enumerable.Range(0, materials).Select(i => new Material { name = car.name + "Paint" + i }).ToArray());
	}

	static GameObject Make (string name, float x, float y, float z, GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		// With no parent the object is a root, so its local position is its world position.
		o.transform.parent = parent?.transform;
		o.transform.localPosition = new Vector3(x, y, z);
		return o;
	}

	static GameObject Body (string name, float x, float y, float z, GameObject parent = null)
	{
		GameObject o = Make(name, x, y, z, parent);
		// Each body gets its own material named after it. That name is what the "show" command
		// prints.
		Add<MeshRenderer>(o).sharedMaterial = new Material { name = name + "Paint" };
		return o;
	}

	static Camera Camera (string name, float x, float y, float z, GameObject parent)
	{
		GameObject o = Make(name, x, y, z, parent);
		Add<AudioListener>(o, false);
		return Add<Camera>(o);
	}

	// Adds a component, on or off, with a blank placeholder in each texture, skin and style field.
	static T Add<T> (GameObject o, bool on = true) where T : Component, new()
	{
		// The on flag only applies to Behaviours. Other components, such as MeshRenderer and
		// WheelCollider, are left as AddComponent makes them.
		T component = o.AddComponent<T>();
		if (component is Behaviour behaviour)
			behaviour.enabled = on;
		// This checks public fields, both instance and static, whose declared type is exactly
		// Texture, GUISkin or GUIStyle. A Texture2D field is not filled, and a field that already
		// has a value keeps it.
		foreach (var field in typeof(T).GetFields())
		{
			object art = field.FieldType == typeof(Texture) ? new Texture { name = field.Name }
				: field.FieldType == typeof(GUISkin) ? new GUISkin { name = field.Name }
				: field.FieldType == typeof(GUIStyle) ? new GUIStyle { name = field.Name } : null;
			if (art != null && field.GetValue(component) == null)
				field.SetValue(component, art);
		}
		return component;
	}

	// Fills each empty field of the script with the part of its type.
	static T Wire<T> (T script, params object[] parts)
	{
		// A value-type field is never null, so it is never set. Each empty field takes the first
		// part that is an instance of its type, so the order of parts decides when several fit.
		// One part can fill several fields.
		foreach (var field in typeof(T).GetFields())
			if (field.GetValue(script) == null && parts.FirstOrDefault(field.FieldType.IsInstanceOfType) is object part)
				field.SetValue(script, part);
		return script;
	}
}
