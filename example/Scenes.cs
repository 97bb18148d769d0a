// The host's scenes, built from the project's scripts when Application.LoadLevel asks for them:
// only the objects that the jobs use, each named uniquely. Meshes, materials and clips are blank.
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public static void Build(string scene)
	{
		// Every scene but the main menu gets the same level layout.
		if (scene == Constants.LEVEL_MAIN_MENU)
			MainMenu();
		else
			Level();
	}

	static GameObject Node(string name, Transform parent, string tag = "Untagged")
	{
		var go = new GameObject(name);
		go.tag = tag;
		go.transform.parent = parent;
		return go;
	}

	static T Add<T>(string name, Transform parent) where T : Component
	{
		return Node(name, parent).AddComponent<T>();
	}

	static GameObject Prefab<T>(string name) where T : Component
	{
		GameObject window = Engine.Prefab(Node(name, null));
		window.AddComponent<T>();
		return window;
	}

	/// <summary>The UI root, scaled as a UI kit scales it to the screen.</summary>
	static Transform UIRoot()
	{
		Transform ui = Node("UIRoot", null, "UIROOT").transform;
		// A window left at local scale 1 under this root ends up at world scale 0.5.
		ui.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		return ui;
	}

	static void MainMenu()
	{
		// The manager is kept across scenes, so coming back to the menu must not build a second
		// one.
		if (Object.FindObjectsOfType(typeof(GameManager)).Length == 0)
			Manager();
		Transform ui = UIRoot();
		GameObject camera = Node("MenuCamera", null, "MainCamera");
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 2, -8);
		RotateCam rotate = camera.AddComponent<RotateCam>();
		rotate.target = Node("CameraTarget", null).transform;
		rotate.RotatePosition = Node("RotatePosition", null).transform;
		rotate.SelectPosition = Node("SelectPosition", null).transform;
		rotate.SelectPosition.position = new Vector3(3, 0, 0);

		// Windows are built before the buttons that point to them: vehicles before levels, levels
		// before the main menu.
		GameObject vehicles = Prefab<WindowVehicleSelection>("WindowVehicleSelection");
		for (int i = 0; i < 4; i++)
			Add<ButtonSelectVehicle>("Vehicle" + i, vehicles.transform).vehicleIndex = i;
		Add<ButtonNext>("Next", vehicles.transform).parentWindow = vehicles;

		GameObject levels = Prefab<WindowLevelSelection>("WindowLevelSelection");
		// Only levels 1 to 3 get buttons; the tests expect the lock sprite hidden on unlocked
		// levels.
		for (int i = 1; i <= 3; i++)
		{
			ButtonPlay play = Add<ButtonPlay>("Play" + i, levels.transform);
			play.levelIndex = i;
			play.parentWindow = levels;
			play.nextWindow = vehicles;
			play.lockedSprite = Add<UISprite>("Lock" + i, play.transform).gameObject;
		}

		GameObject menu = Add<WindowMainMenu>("WindowMainMenu", ui).gameObject;
		ButtonTapHere tap = Add<ButtonTapHere>("TapHere", menu.transform);
		tap.parentWindow = menu;
		tap.selectionWindow = levels;
		ButtonSound sound = Add<ButtonSound>("Sound", menu.transform);
		sound.spriteOn = Add<UISprite>("SoundOn", sound.transform);
		sound.spriteOff = Add<UISprite>("SoundOff", sound.transform);
		Add<ButtonOpenLink>("MoreGames", menu.transform).link = "https://example.com/more-games";
	}

	/// <summary>The game manager, kept across scenes, with the windows it opens.</summary>
	static void Manager()
	{
		GameObject go = Node("GameManager", null);
		GameManager manager = go.AddComponent<GameManager>();
		SoundManager sound = go.AddComponent<SoundManager>();
		sound.source = go.AddComponent<AudioSource>();
		sound.clips = new[] { new AudioClip { name = "siren" } };

		GameObject preClose = Prefab<WindowPreClose>("WindowPreClose");
		preClose.GetComponent<WindowPreClose>().parentWindow = preClose;
		Add<ButtonNext>("No", preClose.transform).parentWindow = preClose;
		ButtonRateMe rate = Add<ButtonRateMe>("Rate", preClose.transform);
		rate.parentWindow = preClose;
		// With no confirm step, one tap on Rate opens the store; the popup's RateYes keeps its
		// default and needs two taps.
		rate.requireConfirm = false;
		manager.prefabs.windowPreClose = preClose;

		manager.prefabs.windowVictory = Prefab<WindowVictory>("WindowVictory");
		Add<ButtonNextLevel>("NextLevel", manager.prefabs.windowVictory.transform);

		GameObject popUp = Prefab<PopUpRateMe>("PopupRateMe");
		ButtonRateMe yes = Add<ButtonRateMe>("RateYes", popUp.transform);
		yes.parentWindow = popUp;
		yes.spriteTextOne = Add<UISprite>("RateText1", yes.transform);
		yes.spriteTextTwo = Add<UISprite>("RateText2", yes.transform);
		Add<ButtonCloseWindow>("RateNo", popUp.transform).parentWindow = popUp;
		manager.prefabs.popUpRateMe = popUp;
	}

	static void Level()
	{
		Transform ui = UIRoot();
		GameObject thief = Node("Thief", null, Constants.TAG_GOAL);
		thief.AddComponent<Collider>();
		thief.transform.position = new Vector3(0, 0, 60);
		ThiefFollowArrow arrow = Add<ThiefFollowArrow>("Arrow", null);
		arrow.target = thief.transform;
		CarSelection selection = Add<CarSelection>("CarSelection", null);
		selection.arrow = arrow.gameObject;
		// Four cars, matching the four vehicle buttons' indexes 0 to 3.
		selection.Cars = new GameObject[4];
		for (int i = 0; i < 4; i++)
			selection.Cars[i] = Car(i);
		GameObject camera = Node("MainCamera", null, "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<SmoothFollow>();

		// The intro window keeps these controls hidden until it is closed.
		GameObject[] controls = {
			Add<Accelerator>("Accelerator", ui).gameObject,
			Add<AutoAccelerate>("AutoAccelerate", ui).gameObject,
			Add<Brake>("Brake", ui).gameObject,
			Add<SteeringWheel>("Wheel", ui).gameObject,
		};
		ButtonShiftBox gearbox = Add<ButtonShiftBox>("Gearbox", ui);
		gearbox.forward = Add<UISprite>("GearForward", gearbox.transform);
		gearbox.reverse = Add<UISprite>("GearReverse", gearbox.transform);
		Add<ShiftForward>("ShiftForward", ui);
		Add<ShiftReverse>("ShiftReverse", ui);
		Add<ButtonSwitchCamera>("SwitchCamera", ui);
		Add<UILabel>("Timer", ui).gameObject.AddComponent<Timer>();
		Add<UILabel>("Tip", ui).gameObject.AddComponent<TipText>();
		TimeOut timeOut = Add<UILabel>("timeOut", ui).gameObject.AddComponent<TimeOut>();
		timeOut.refillWindow = Prefab<WindowFailure>("WindowFailure");
		Add<ButtonRetry>("Retry", timeOut.refillWindow.transform);
		Add<ButtonNavigator>("Navigator", timeOut.refillWindow.transform);

		WindowControl intro = Add<WindowControl>("Intro", ui);
		intro.buttons = controls;
		Add<ButtonCloseWindow>("IntroClose", intro.transform).parentWindow = intro.gameObject;
	}

	public static GameObject Car(int index)
	{
		// All four cars share the vehicle tag, so a tag lookup only picks the chosen car once the
		// others are gone.
		GameObject car = Node("PoliceCar" + index, null, Constants.TAG_VEHICLE);
		car.AddComponent<Rigidbody>();
		PlayerVehicle vehicle = car.AddComponent<PlayerVehicle>();
		vehicle.cameraTransform1 = Node("Mount1_" + index, car.transform).transform;
		vehicle.cameraTransform1.localPosition = new Vector3(0, 5, -10);
		vehicle.cameraTransform2 = Node("Mount2_" + index, car.transform).transform;
		vehicle.cameraTransform2.localPosition = new Vector3(0, 1.5f, 0.5f);
		vehicle.cameraTransform3 = Node("Mount3_" + index, car.transform).transform;
		vehicle.cameraTransform3.localPosition = new Vector3(0, 3, -6);
		vehicle.cameraTarget = Node("Target" + index, car.transform);
		Wheel<WheelMeshFR>("WheelFR", car);
		Wheel<WheelMeshRL>("WheelRL", car);
		Wheel<wheelMeshRR>("WheelRR", car);
		Wheel<WheelsMeshFL>("WheelFL", car);
		return car;
	}

	/// <summary>A wheel under its pivot, its script's meshes and materials blank, named after the fields.</summary>
	static void Wheel<T>(string name, GameObject car) where T : Component
	{
		// For "WheelFR" on "PoliceCar2" this gives WheelFRPoliceCar2 under WheelFRPivotPoliceCar2,
		// keeping names unique across the four cars.
		GameObject wheel = Node(name + car.name, Node(name + "Pivot" + car.name, car.transform).transform);
		wheel.AddComponent<MeshFilter>();
		wheel.AddComponent<MeshRenderer>();
		T script = wheel.AddComponent<T>();
		// Each public field declared on T gets a blank object named after it: a Mesh field gets a
		// Mesh, any other field a one-element Material array, so T may hold only these two kinds
		// of field.
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			field.SetValue(script, field.FieldType == typeof(Mesh) ? new Mesh { name = field.Name } : (object)new[] { new Material { name = field.Name } });
	}
}
