/*
 * Builds every level in code and registers each builder with Engine under its level name, so Boot
 * and later level loads call it to fill the emptied scene. Small helpers make a named object and
 * add one part, such as a cube collider, GUI text, a texture, a sound source or the tagged camera.
 * The four builders join these and set the scripts' fields to the objects they need. In every room
 * the camera stands at the room's puo position plus camOffset, turned by camRot, and Front places
 * objects against that pose.
 */
using UnityEngine;

/// <summary>
/// What the game's scene files hold, set up in code: only the objects that the scripts look up,
/// tap or are wired to. GUI stands at the top and bottom edges of the screen, and each room's
/// objects in the middle, in front of that room's camera pose.
/// </summary>
public static class Scenes
{
	// The hall's pose from InitPos; every room's camera stands the same way to its puo.
	static readonly Vector3 hall = new Vector3(-1500, 6.6f, -778);
	/// <summary>
	/// For the hall this puts the camera at (-1502, 47, -898).
	/// </summary>
	static readonly Vector3 camOffset = new Vector3(-2, 40.4f, -120);
	static readonly Vector3 camRot = new Vector3(8.7f, 359.4f, 0);

	public static void Register () {
		Engine.Register("mainScene", MainScene);
		Engine.Register("boxGame", BoxGame);
		Engine.Register("menu", Menu);
		Engine.Register("level10", Level10);
	}

	static GameObject Make (string name, Vector3 position) {
		GameObject g = new GameObject(name);
		g.transform.position = position;
		return g;
	}

	static GameObject Solid (string name, Vector3 position, float size) {
		GameObject g = Make(name, position);
		// A cube of side size, centred on the object, which Engine's overlap test uses.
		g.AddComponent<BoxCollider>().size = new Vector3(size, size, size);
		return g;
	}

	/// <summary>
	/// x and y are screen fractions from the bottom left, as GUIElement reads the transform; z is
	/// 0.
	/// </summary>
	static GUIText Text (string name, float x, float y, string text) {
		GUIText t = Make(name, new Vector3(x, y, 0)).AddComponent<GUIText>();
		t.text = text;
		return t;
	}

	static GUITexture Texture (string name, float x, float y, float width, float height) {
		GUITexture t = Make(name, new Vector3(x, y, 0)).AddComponent<GUITexture>();
		// With the inset at 0, 0 the texture grows right and up from its screen point by width and
		// height pixels.
		t.pixelInset = new Rect(0, 0, width, height);
		return t;
	}

	static AudioClip Clip (string name) {
		AudioClip clip = new AudioClip();
		clip.name = name;
		return clip;
	}

	static AudioSource Sound (GameObject g, string clip) {
		AudioSource s = g.AddComponent<AudioSource>();
		s.clip = clip == null ? null : Clip(clip);
		return s;
	}

	static GameObject MainCamera (string name, Vector3 position) {
		GameObject cam = Make(name, position);
		// Camera.main finds a camera only on an object with this tag, and both Tap and Engine's
		// touch handling need Camera.main.
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		return cam;
	}

	static GameObject Trigger (string name, Vector3 position) {
		// Engine sends OnTriggerEnter only when one of the pair has a Rigidbody, so these triggers
		// react only to such an object.
		GameObject g = Solid(name, position, 2);
		g.GetComponent<BoxCollider>().isTrigger = true;
		return g;
	}

	/// <summary>
	/// A point dx to the right and dy up, 100 ahead of the camera of the room whose puo stands at room.
	/// </summary>
	static Vector3 Front (Vector3 room, float dx, float dy) {
		// Example: the rotated (0, 0, 100) is about (-1, -15, 99), so Front(hall, 0, 0) lies near
		// (-1503, 32, -799), on the hall camera's view axis.
		return room + camOffset + Quaternion.Euler(camRot) * new Vector3(dx, dy, 100);
	}

	static GameObject Door (string name, Vector3 at, Rooms room, Vector3 puoPos, GameObject cam, GameObject puo) {
		GameObject door = Solid(name, at, 10);
		RoomNavigation nav = door.AddComponent<RoomNavigation>();
		nav.mainCamera = cam;
		nav.puo = puo;
		// Each room's camera target keeps the hall's offset from its puo, so every room is seen
		// from the same pose.
		nav.camPos = puoPos + camOffset;
		nav.puoPos = puoPos;
		nav.camRot = camRot;
		nav.room = room;
		return door;
	}

	/// <summary>
	/// A door in the hall with its text, and the room's exit back to the hall.
	/// </summary>
	static void Room (string name, Rooms room, Vector3 puoPos, float dx, GameObject cam, GameObject puo) {
		// Hall doors sit 15 up from the view centre and are spread by dx from -80 to 80.
		GameObject door = Door(name + "Door", Front(hall, dx, 15), room, puoPos, cam, puo);
		GameObject text = Make(name + "DoorText", door.transform.position + new Vector3(0, 8, 0));
		text.AddComponent<TextMesh>().text = name;
		text.tag = "DoorText";
		// Parenting after placing keeps the label 8 above the door, because setting parent keeps
		// the world pose.
		text.transform.parent = door.transform;
		// Inside the room the exit stands 25 up and leads back to the hall pose.
		Door(name + "Exit", Front(puoPos, 0, 25), Rooms.hall, hall, cam, puo);
	}

	static void MainScene () {
		GameObject cam = MainCamera("Main Camera", hall + camOffset);
		GameObject puo = Make("puo", hall);
		Make("puoModel", hall).transform.parent = puo.transform;

		GameObject init = new GameObject("Init");
		init.AddComponent<Init>().bgSound = Sound(init, null);

		GameObject game = new GameObject("Game");
		game.AddComponent<Items>();
		game.AddComponent<MyItems>();
		GUIHandler gui = game.AddComponent<GUIHandler>();
		MeterHandler meters = game.AddComponent<MeterHandler>();
		game.AddComponent<RoomTextHandler>();
		InitPos initPos = game.AddComponent<InitPos>();
		initPos.puo = puo;
		initPos.mainCamera = cam;
		gui.eatSound = Sound(game, "eat");
		gui.buySound = Sound(game, "buy");

		// The top row of texts sits at 0.98 of the screen height.
		Text("toolText", 0.02f, 0.98f, "");
		Text("infoText", 0.25f, 0.98f, "");
		gui.MuteText = Text("muteText", 0.85f, 0.98f, "Mute");
		gui.MuteText.color = Color.red;
		meters.money = Text("moneyText", 0.02f, 0.91f, "");
		string[] buttons = { "arrow", "arrow2", "eatButton", "drinkButton", "buyButton", "foodButton", "teaButton", "dressButton" };
		for (int i = 0; i < buttons.Length; i++) {
			// Eight 50-pixel buttons run along the bottom, at x from 0.3 to 0.86 and 0.08 apart.
			Texture(buttons[i], 0.3f + i * 0.08f, 0.02f, 50, 50);
		}
		// Five bars at the bottom left, 20 px wide and 0.03 apart, all starting with height 0.
		meters.health = Texture("healthBar", 0.01f, 0, 20, 0);
		meters.clean = Texture("cleanBar", 0.04f, 0, 20, 0);
		meters.food = Texture("foodBar", 0.07f, 0, 20, 0);
		meters.energy = Texture("energyBar", 0.1f, 0, 20, 0);
		meters.happy = Texture("happyBar", 0.13f, 0, 20, 0);
		new GameObject("Inst");

		Vector3 kitchen = new Vector3(-2500, 6.6f, -778);
		Vector3 bathRoom = new Vector3(-1871, 6.6f, -778);
		Vector3 bedRoom = new Vector3(-1311, 6.6f, -778);
		Vector3 dressingRoom = new Vector3(-900, 6.6f, -778);
		Vector3 shop = new Vector3(-300, 6.6f, -778);
		Room("Kitchen", Rooms.kitchen, kitchen, -80, cam, puo);
		Room("BathRoom", Rooms.bathRoom, bathRoom, -40, cam, puo);
		Room("BedRoom", Rooms.bedRoom, bedRoom, 0, cam, puo);
		Room("DressingRoom", Rooms.dressingRoom, dressingRoom, 40, cam, puo);
		Room("Shop", Rooms.shop, shop, 80, cam, puo);
		Solid("Fridge", Front(kitchen, -40, 0), 10).AddComponent<FridgeHandler>();
		Solid("Stove", Front(kitchen, 40, 0), 10).AddComponent<StoveHandler>();
		Solid("Wardrobe", Front(dressingRoom, 0, 0), 10).AddComponent<WardrobeHandler>();
		Solid("Bath", Front(bathRoom, -40, 0), 10).AddComponent<BathHandler>().puo = puo;
		Solid("Toilet", Front(bathRoom, 40, 0), 10).AddComponent<ToiletHandler>().puo = puo;
		Solid("Bed", Front(bedRoom, 0, 0), 10).AddComponent<SleepHandler>().puo = puo;
		Solid("Shop", Front(shop, 0, 0), 10).AddComponent<ShopHandler>();
		// These two doors sit 15 below the hall's view centre; their scene names must match the
		// names registered above.
		Solid("BoxGameDoor", Front(hall, -40, -15), 10).AddComponent<ChangeGameScene>().scene = "boxGame";
		Solid("CoinGameDoor", Front(hall, 40, -15), 10).AddComponent<ChangeGameScene>().scene = "menu";
	}

	static void BoxGame () {
		// With no rotation the camera looks along +z at the middle of the three boxes, which stand
		// at x 500, 505 and 510.
		MainCamera("Main Camera", new Vector3(505, 2, -15));
		GameObject box = Solid("Box", new Vector3(500, 1, 0), 2);
		GameObject puo = new GameObject("puo");
		puo.transform.parent = box.transform;
		// puo follows the first box and sits half a unit below its centre, at (500, 0.5, 0).
		puo.transform.localPosition = new Vector3(0, -0.5f, 0);

		GameObject game = new GameObject("BoxGame");
		BoxRandomizer mixer = game.AddComponent<BoxRandomizer>();
		mixer.box1 = box;
		mixer.box2 = Solid("Box2", new Vector3(505, 1, 0), 2);
		mixer.box3 = Solid("Box3", new Vector3(510, 1, 0), 2);
		BoxGameHandler handler = game.AddComponent<BoxGameHandler>();
		handler.puo = puo;
		handler.bgSound = Sound(game, null);
		handler.point = Text("pointText", 0.02f, 0.98f, "");
		Text("Retry", 0.3f, 0.1f, "Retry");
		Text("Quit", 0.6f, 0.1f, "Quit");
	}

	static void Menu () {
		MainCamera("Camera", new Vector3(0, 0, -10));
		new GameObject("PublicVars").AddComponent<PublicVarsScript>();
		Text("Play", 0.45f, 0.7f, "Play").gameObject.AddComponent<TouchbuttonScript>();
		GUIText mute = Text("MuteButton", 0.05f, 0.95f, "Mute OFF");
		mute.color = Color.red;
		mute.gameObject.AddComponent<MuterScript>();
		// The cube sits 10 ahead of the menu camera and 2 below its axis.
		GameObject website = Solid("Website", new Vector3(0, -2, 0), 1);
		website.AddComponent<MeshRenderer>();
		website.AddComponent<AudioSource>();
		Norviren link = website.AddComponent<Norviren>();
		link.SelectSound = Clip("SelectSound");
		link.SelectDownSound = Clip("SelectDownSound");
	}

	/// <summary>
	/// The coins stand on Coinscript's spots, the boosters away from them on the player's side.
	/// </summary>
	static void Level10 () {
		GameObject player = Solid("puoModel", new Vector3(0, 0, -40), 1);
		player.tag = "Player";
		// The Rigidbody lets the player's collider set off the triggers below.
		player.AddComponent<Rigidbody>();
		MainCamera("Camera", new Vector3(25, 20, -70)).AddComponent<SmoothLookAt>().target = player.transform;
		for (int i = 1; i <= 3; i++) {
			// All three coins start at the origin.
			GameObject coin = Trigger("Coin" + i, new Vector3(0, 0, 0));
			coin.AddComponent<MeshRenderer>();
			coin.AddComponent<AudioSource>();
			coin.AddComponent<Coins>();
		}
		new GameObject("CoinPlacer").AddComponent<Coinscript>();
		Text("pointtext", 0.02f, 0.98f, "").gameObject.AddComponent<Gui1>();
		GameObject music = new GameObject("Music");
		AudioSource sound = Sound(music, null);
		music.AddComponent<Gam2Sound>();
		sound.Play();
		// With the player's 1-unit box and a 2-unit trigger, contact starts when the centres are
		// less than 1.5 apart on every axis. The jump booster stands 20 ahead of the player and
		// the speed booster 20 behind.
		Trigger("JumpBooster", new Vector3(0, 0, -20)).AddComponent<JumpBooster>();
		Trigger("SpeedBooster", new Vector3(0, 0, -60)).AddComponent<SpeedBooster>().Way = new Vector3(1, 0, 0);
		GameObject exit = Make("TeleporterOut", new Vector3(-40, 0, -80));
		// The exit faces +x.
		exit.transform.rotation = Quaternion.Euler(0, 90, 0);
		Trigger("Teleporter", new Vector3(-20, 0, -40)).AddComponent<Teleporter>().Teleporter_Out = exit.transform;
		foreach (string name in new[] { "LeftJoystick", "RightJoystick" }) {
			GUITexture stick = Texture(name, name == "LeftJoystick" ? 0.05f : 0.8f, 0.05f, 100, 100);
			// Disabled sticks are skipped by show, and tap reports them as not on screen.
			stick.enabled = false;
			stick.gameObject.AddComponent<ApplicationPlatform>();
		}
		Text("cameraText", 0.02f, 0.9f, "").gameObject.AddComponent<cameratext>();
		GameObject levelName = Make("LevelName", new Vector3(0, 5, 0));
		levelName.AddComponent<TextMesh>();
		levelName.AddComponent<LevelName>();
	}
}
