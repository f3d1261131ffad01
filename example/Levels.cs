// The host's part of Unity: builds levels 0 and 1 (the menu) and level 2 (the ride) in code, as their
// scenes would hold them, with blank placeholders for the art and the UI. The bike and rider prefabs are
// built once, as assets outside every level, and shared by both levels.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build runs once per level. The prefabs are made on its first call after a launch and kept in the
/// static fields, so the menu and the ride hand out the same bike objects.
/// </summary>
public static class Levels {
	public const string PublisherName = "Example Studio";
	/// <summary>
	/// The bikes field doubles as the built flag: while it is null, the next Build makes all
	/// prefabs, the rider and the rider materials anew.
	/// </summary>
	static GameObject[] bikes;
	static GameObject rider;
	static Material riderBody, riderHelmet;

	public static void Build(int level) {
		if (bikes == null) BuildPrefabs();
		// Any level but 2 gets the menu, so levels 0 and 1 are built alike.
		if (level == 2) {
			Ride();
		} else {
			Menu();
		}
	}

	// Drops the prefabs, as a new launch of the game would.
	public static void Forget() { bikes = null; }

	static void BuildPrefabs() {
		// Everything made until the flag is cleared below is built as an asset outside the level.
		// The clearing must follow, or the level built next would be made the same way.
		PlayerLoop.buildingAssets = true;
		riderBody = Asset<Material>("RiderBody");
		riderHelmet = Asset<Material>("RiderHelmet");
		rider = Rider("Rider", null);
		// Bike i's settings grow with its index. Viper, at i = 2, gets power 140, brake 100, shown
		// power 140 to 165, handling 80 to 105, braking 70 to 95, and price 5000.
		string[] names = { "Scout", "Ranger", "Viper", "Titan" };
		int[] prices = { 0, 0, 5000, 12000 };
		bikes = new GameObject[names.Length];
		for (int i = 0; i < bikes.Length; i++) {
			GameObject bike = new GameObject("Motorbike" + (i + 1));
			bike.tag = "Player";
			bike.AddComponent<Rigidbody>().useGravity = false;
			BikeControl control = bike.AddComponent<BikeControl>();
			// Each Min value equals the starting setting. It records the unupgraded value that the
			// upgrades in MotorbikeGUIDetails add 5 to per level.
			control.bikeSetting.MinBikePower = control.bikeSetting.bikePower = 100 + 20 * i;
			control.bikeSetting.MinBrakePower = control.bikeSetting.brakePower = 80 + 10 * i;
			control.bikeSetting.MinMaxSteerAngle = control.bikeSetting.maxSteerAngle = 25;
			// The view points are set in world space, which equals the bike's local space here
			// because the new bike stands at the origin.
			control.bikeSetting.cameraSwitchView = new Transform[] { Child("BackView", bike, 0, 2, -5), Child("FrontView", bike, 0, 1.5f, 1) };
			MotorbikeGUIDetails details = bike.AddComponent<MotorbikeGUIDetails>();
			details.Name = names[i];
			details.price = prices[i];
			// Only Titan is a quad, so its upgrades leave its ride settings alone.
			details.isQuad = i == 3;
			details.MIN_power = 100 + 20 * i;
			details.MAX_power = details.MIN_power + 25;
			details.MIN_handling = 60 + 10 * i;
			details.MAX_handling = details.MIN_handling + 25;
			details.MIN_braking = 50 + 10 * i;
			details.MAX_braking = details.MIN_braking + 25;
			details.Upgrade1 = 200;
			details.Upgrade2 = 400;
			details.Upgrade3 = 600;
			details.Upgrade4 = 800;
			details.bodytextures = Skins(names[i]);
			details.bodymaterial = Asset<Material>(names[i] + "Body");
			// Each bike carries its own rider named Player. Once RagdollCreator unparents that
			// rider, it is its own root, and RingValue counts a root with this name.
			Rider("Player", bike).tag = "Player";
			bikes[i] = bike;
		}
		PlayerLoop.buildingAssets = false;
	}

	/// <summary>
	/// With a bike, the rider is a child at (0, 1, 0) carrying the scripts that throw it; without
	/// one, it is a bare display model. Skins are looked up by name, so the Rider prefab uses
	/// RiderBodySkin0 to RiderBodySkin3.
	/// </summary>
	static GameObject Rider(string name, GameObject bike) {
		GameObject player = new GameObject(name);
		if (bike != null) {
			player.transform.parent = bike.transform;
			player.transform.position = new Vector3(0, 1, 0);
			// The rider is kinematic, so it rides along with the bike until RagdollCreator makes
			// it fall freely.
			player.AddComponent<Rigidbody>().isKinematic = true;
			player.AddComponent<BikeAnimation>();
			player.AddComponent<RagdollCreator>();
		}
		PlayerGUIDetails details = player.AddComponent<PlayerGUIDetails>();
		details.bodyTextures = Skins(name + "Body");
		details.helmetTextures = Skins(name + "Helmet");
		details.bodyMaterial = riderBody;
		details.helmetMaterial = riderHelmet;
		details.winterClothes = Child("WinterClothes", player, 0, 0, 0).gameObject;
		details.winterHelmets = new GameObject[4];
		// There are four winter helmets, one per helmet skin from Skins.
		for (int i = 0; i < 4; i++) details.winterHelmets[i] = Child("WinterHelmet" + i, player, 0, 1, 0).gameObject;
		details.TurnOffWinter();
		return player;
	}

	/// <summary>
	/// There are four skins priced 0, 500, 1000 and 2000, so the first is free. Assets are named
	/// from the prefix, like ViperSkin2 and ViperIcon2.
	/// </summary>
	static MotorbikeGUIDetails.BodyTexture[] Skins(string name) {
		int[] prices = { 0, 500, 1000, 2000 };
		MotorbikeGUIDetails.BodyTexture[] skins = new MotorbikeGUIDetails.BodyTexture[prices.Length];
		for (int i = 0; i < skins.Length; i++) {
			skins[i] = new MotorbikeGUIDetails.BodyTexture();
			skins[i].price = prices[i];
			skins[i].bodyTexture = Asset<Texture2D>(name + "Skin" + i);
			skins[i].guiTexture = Asset<Sprite>(name + "Icon" + i);
		}
		return skins;
	}

	static void Menu() {
		GameObject camera = MainCamera();
		GameObject canvas = new GameObject("CanvasMainMenu");
		// The menu script lives on the camera. Its unset fields get placeholders under the canvas
		// from Fill below.
		MainMenuCSharp menu = camera.AddComponent<MainMenuCSharp>();
		menu.packageName = "com.example.motorbike";
		menu.publisherName = PublisherName;
		menu.motorbikes = bikes;
		// The menu's rider list holds the bare Rider prefab, not the riders carried by the bikes.
		menu.players = new GameObject[] { rider };
		GameObject garage = new GameObject("Garage");
		menu.motorbikeModels = new GameObject[bikes.Length];
		// There is one garage display model per bike, MotorbikeModel0 to MotorbikeModel3, all at
		// the origin under Garage.
		for (int i = 0; i < bikes.Length; i++) menu.motorbikeModels[i] = Child("MotorbikeModel" + i, garage, 0, 0, 0).gameObject;
		GameObject model = Rider("PlayerModel", null);
		model.transform.parent = garage.transform;
		menu.playerModels = new GameObject[] { model };
		menu.cameraPositions = new Transform[] { Child("CameraMain", null, 0, 2, -6), Child("CameraGarage", null, 3, 1.5f, -4), Child("CameraMotor", null, 2, 1, -3), Child("CameraPlayer", null, 0, 1.7f, -2), Child("CameraHelmet", null, 0, 1.9f, -1) };
		menu.upgradeSprites = Assets<Sprite>("Upgrade", 3);
		menu.panelMode = new MainMenuCSharp.ModePanel();
		menu.panelMode.modeTextures = Assets<Sprite>("ModeTexture", 5);
		menu.panelLoading = new MainMenuCSharp.LoadingPanel();
		menu.panelLoading.missionSprites = Assets<Sprite>("Mission", 5);
		menu.panelGameService = new MainMenuCSharp.StatisticsPanel();
		menu.panelGameService.playerIconDefault = new Texture2D(64, 64);
		// Fill only replaces null fields, so the arrays and panel groups set above keep their
		// values and only their unset fields get placeholders.
		Fill(menu, canvas.transform);
		// Fill placed these elements by name under the canvas or another panel. Moving them under
		// their panels makes them appear and hide with that panel in show.
		menu.LogoUpgrade.transform.parent = menu.panelBuyUpgrade.transform;
		foreach (Component c in new Component[] { menu.youNeedPanel.transform, menu.shopYouNeedText, menu.shopYouHaveText }) c.transform.parent = menu.panelCoin.transform;

		CameraAround around = camera.AddComponent<CameraAround>();
		around.target = garage.transform;

		ImageDownload promotion = new GameObject("ImageDownload").AddComponent<ImageDownload>();
		promotion.publisherName = PublisherName;
		promotion.Image = "https://promo.example/banner.png";
		promotion.Link = "https://promo.example/link.txt";
		Fill(promotion, canvas.transform);
		new GameObject("ADSDownload").AddComponent<ADSDownload>();

		GameObject idle = new GameObject("IdleRider");
		idle.AddComponent<Animation>().AddClip(new AnimationClip(), "Take 001");
		idle.AddComponent<AnimSpeed>().speed = 0.5f;
	}

	static void Ride() {
		GameObject camera = MainCamera();
		camera.AddComponent<BikeCamera>();
		GameObject canvas = new GameObject("Canvas");
		new GameObject("HUDText").AddComponent<bl_HUDText>();
		// The start point is an object tagged StartPosition at the origin.
		Child("StartPosition", null, 0, 0, 0).gameObject.tag = "StartPosition";

		GameObject managerObject = new GameObject("GameManager");
		managerObject.AddComponent<AudioSource>();
		SoundManager sound = managerObject.AddComponent<SoundManager>();
		// SoundManager picks clips by name, so these names are what PlaySound must be given: 3, 2,
		// 1, Go and Yeehaw.
		sound.clips = new AudioClip[] { Asset<AudioClip>("3"), Asset<AudioClip>("2"), Asset<AudioClip>("1"), Asset<AudioClip>("Go"), Asset<AudioClip>("Yeehaw") };
		GameManager manager = managerObject.AddComponent<GameManager>();
		manager.motorbikes = bikes;
		manager.skyboxes = Assets<Material>("Skybox", 4);
		manager.lights = new Transform[4];
		for (int i = 0; i < 4; i++) manager.lights[i] = Child("Light" + i, null, 0, 50, 0);
		// The three round slots stay null until Fill below has made the finish panel that they are
		// filled under.
		manager.myRounds = new GameManager.RoundPanel[3];
		manager.myPanels = new GameManager.Panels();
		manager.myPanels.loadingPanel = new GameManager.LoadingPanel();
		manager.myPanels.loadingPanel.missionSprites = Assets<Sprite>("Mission", 5);
		manager.myBowlingMode = new GameManager.BowlingMode();
		manager.myDistanceMode = new GameManager.DistanceMode();
		manager.myDartsMode = new GameManager.DartsMode();
		manager.myHighMode = new GameManager.HighMode();
		manager.myRingMode = new GameManager.RingMode();
		// Each mode gets its own root with ramps at z 30, 35 and 40, a start at (20, 15, -20) and
		// an end at (0, 4, -8).
		manager.myBowlingMode.bowlingMode = Mode("Bowling", out manager.myBowlingMode.bowlingRamps, out manager.myBowlingMode.bowlingStart, out manager.myBowlingMode.bowlingEnd);
		for (int i = 0; i < 10; i++) {
			// There are ten pins in rows of four, with x = i % 4 - 1.5 and z = 60 + i / 4 in whole
			// numbers. So pins 1 to 4 stand at z 60, pins 5 to 8 at 61, and pins 9 and 10 at 62
			// with x -1.5 and -0.5.
			GameObject pin = Child("Pin" + (i + 1), manager.myBowlingMode.bowlingMode, (i % 4) - 1.5f, 0, 60 + i / 4).gameObject;
			pin.AddComponent<AudioSource>().clip = Asset<AudioClip>("PinHit");
			pin.AddComponent<Rigidbody>();
			pin.AddComponent<BowlingKegel>();
		}
		manager.myDistanceMode.distanceMode = Mode("Distance", out manager.myDistanceMode.distanceRamps, out manager.myDistanceMode.distanceStart, out manager.myDistanceMode.distanceEnd);
		manager.myDartsMode.dartsMode = Mode("Darts", out manager.myDartsMode.dartsRamps, out manager.myDartsMode.dartsStart, out manager.myDartsMode.dartsEnd);
		foreach (int value in new int[] { 10, 25, 50, 100 }) {
			// A target's height is its value over ten: 10 points at y 1, 100 points at y 10, all
			// at z 70.
			Child("Darts" + value, manager.myDartsMode.dartsMode, 0, value / 10f, 70).gameObject.AddComponent<DartsValue>().value = value;
		}
		manager.myHighMode.highMode = Mode("High", out manager.myHighMode.highRamps, out manager.myHighMode.highStart, out manager.myHighMode.highEnd);
		manager.myRingMode.ringMode = Mode("Ring", out manager.myRingMode.ringRamps, out manager.myRingMode.ringStart, out manager.myRingMode.ringEnd);
		Child("Ring", manager.myRingMode.ringMode, 0, 5, 70).gameObject.AddComponent<RingValue>().value = 300;

		// Fill must come before the round panels, because their parent, finishPrefab, exists only
		// after it.
		Fill(manager, canvas.transform);
		for (int i = 0; i < 3; i++) {
			manager.myRounds[i] = new GameManager.RoundPanel();
			Fill(manager.myRounds[i], manager.myPanels.panelFinish.finishPrefab.transform);
			// The three copies would all be named after their field; the names Round1 to Round3
			// tell them apart.
			manager.myRounds[i].roundPanel.name = "Round" + (i + 1);
		}
		// As in the menu, these elements are moved under the panels they show with.
		manager.myPanels.afterPanel.forceButton.transform.parent = manager.myPanels.myAfterPanel.transform;
		manager.myPanels.afterPanel.forceSlider.transform.parent = manager.myPanels.myAfterPanel.transform;
		// Both sliders run from 0 to 100; the nitro slider matches BikeControl's powerShift range.
		manager.myPanels.afterPanel.forceSlider.maxValue = 100;
		manager.myPanels.countdownText.transform.parent = manager.myPanels.countdownObject.transform;
		manager.tachometer.nitroPower.maxValue = 100;

		Child("Ball", null, 0, 1, 40).gameObject.AddComponent<BallHit>();
		Child("Net", null, 0, 0, 90).gameObject.AddComponent<CatchPlayer>();
		for (int i = 1; i <= 3; i++) {
			// There are three coins, at z 30, 40 and 50, each with a child CoinMesh handed to its
			// pickup script.
			GameObject coin = Child("Coin" + i, null, 0, 1, 20 + 10 * i).gameObject;
			coin.AddComponent<AudioSource>().clip = Asset<AudioClip>("Coin");
			coin.AddComponent<CoinPickup>().mesh = Child("CoinMesh", coin, 0, 0, 0).gameObject;
		}
	}

	/// <summary>
	/// Each level gets a new main camera with the Music clip on its AudioSource.
	/// </summary>
	static GameObject MainCamera() {
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>().clip = Asset<AudioClip>("Music");
		return camera;
	}

	// A mode's root with three ramps, its start and its end point.
	static GameObject Mode(string name, out GameObject[] ramps, out Transform start, out Transform end) {
		GameObject root = new GameObject(name + "Mode");
		ramps = new GameObject[3];
		for (int i = 0; i < 3; i++) ramps[i] = Child(name + "Ramp" + i, root, 0, 0, 30 + 5 * i).gameObject;
		start = Child(name + "Start", root, 20, 15, -20);
		end = Child(name + "End", root, 0, 4, -8);
		return root;
	}

	/// <summary>
	/// The position is set after parenting and is a world position, the same as the local one for
	/// parents at the origin.
	/// </summary>
	static Transform Child(string name, GameObject parent, float x, float y, float z) {
		GameObject o = new GameObject(name);
		o.transform.parent = parent == null ? null : parent.transform;
		o.transform.position = new Vector3(x, y, z);
		return o.transform;
	}

	static T Asset<T>(string name) where T : UnityEngine.Object {
		// Texture2D is made with a 4 by 4 size, and any other type needs a parameterless
		// constructor. The name is what show prints and what lookups by clip name find.
		T asset = typeof(T) == typeof(Texture2D) ? (T)(object)new Texture2D(4, 4) : (T)Activator.CreateInstance(typeof(T));
		asset.name = name;
		return asset;
	}

	static T[] Assets<T>(string name, int count) where T : UnityEngine.Object {
		T[] assets = new T[count];
		// For example, Assets("Mission", 5) gives Mission0 to Mission4.
		for (int i = 0; i < count; i++) assets[i] = Asset<T>(name + i);
		return assets;
	}

	// Gives every unset field of a script or panel class a blank placeholder named after the field: a UI
	// element under the panel it belongs to, or a blank asset. A panel class's own panel object (its first
	// object, when named as a prefab or as the class) holds the class's other elements.
	static void Fill(object target, Transform parent) {
		Transform panel = parent;
		bool first = true;
		foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			// Fields declared by Unity's own types, and fields hidden from the inspector, are
			// skipped.
			if (f.DeclaringType.Namespace == "UnityEngine" || f.IsDefined(typeof(HideInInspector), false)) continue;
			Type type = f.FieldType;
			object value = f.GetValue(target);
			Transform under = panel;
			// A field goes under the object of an already set GameObject field whose name starts
			// its own name, so a field shopText would go under a field shop. When several fields
			// match, the last in declaration order wins.
			foreach (FieldInfo owner in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				GameObject o = owner.GetValue(target) as GameObject;
				if (owner != f && o != null && f.Name.StartsWith(owner.Name)) under = o.transform;
			}
			if (value == null && type == typeof(GameObject)) {
				GameObject o = Element(f.Name, under, type);
				f.SetValue(target, o);
				// Only the first GameObject field can become the panel, and only if its name
				// contains refab, like finishPrefab, or equals the class name, like roundPanel in
				// RoundPanel. Later fields and nested groups then go under it.
				if (first && (f.Name.Contains("refab") || f.Name.Equals(target.GetType().Name, StringComparison.OrdinalIgnoreCase))) panel = o.transform;
				first = false;
			} else if (value == null && type == typeof(Transform)) {
				f.SetValue(target, Child(f.Name, under.gameObject, 0, 0, 0));
			} else if (value == null && typeof(Component).IsAssignableFrom(type)) {
				// A component field gets its own element carrying that component, so a Text field
				// yields an object with a Text.
				f.SetValue(target, Element(f.Name, under, type).GetComponent(type));
			} else if (value == null && (type == typeof(Sprite) || type == typeof(Material) || type == typeof(AudioClip))) {
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
				asset.name = f.Name;
				f.SetValue(target, asset);
			} else if (type.IsClass && type.IsNested && !type.IsArray && !typeof(UnityEngine.Object).IsAssignableFrom(type)) {
				if (value == null) {
					value = Activator.CreateInstance(type);
					f.SetValue(target, value);
				}
				Fill(value, panel);
			}
		}
	}

	// A UI element as Unity's UI menu makes it; a toggle has its "Background" image child.
	static GameObject Element(string name, Transform parent, Type type) {
		GameObject o = new GameObject(name);
		o.transform.parent = parent;
		o.AddComponent<RectTransform>();
		o.AddComponent<CanvasGroup>();
		o.AddComponent<Animator>();
		o.AddComponent(type == typeof(GameObject) ? typeof(Image) : type);
		if (type == typeof(Toggle)) Element("Background", o.transform, typeof(Image));
		return o;
	}
}
