// The scenes, built in code as the engine's scene files would hold them: each object with its
// components, and the fields that a scene file sets. Angles are degrees clockwise from the top.
using System;
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// Rim radius of every circle; saves, the obstacle, the finish and each vibro are placed R +
	/// 0.5 = 5.5 from their circle's centre.
	/// </summary>
	private const float R = 5;

	/// <summary>
	/// Level1 and Level1Drunk share one builder and differ only in the drunk flag, which goes on to
	/// the arena, saves, finish, restart button and deaths counter.
	/// </summary>
	public static void Register () {
		Add("Menu", Menu);
		Add("Level1", () => Level(false));
		Add("Level1Drunk", () => Level(true));
		Add("Endless", Endless);
	}

	/// <summary>
	/// Each builder is wrapped to print "scene NAME" first, so the console shows every load,
	/// including one asked for by LoadLevelAsync during a frame.
	/// </summary>
	private static void Add (string name, Action build) {
		Loop.Register(name, () => {
			Console.WriteLine("scene " + name);
			build();
		});
	}

	private static void Menu () {
		Make("Settings", null, typeof(SetPlayerPrefs), typeof(SetFps), typeof(isMouse));
		ViewsControl views = Make("ViewsControl", null, typeof(ViewsControl)).GetComponent<ViewsControl>();
		GameObject logo = Make("Logo", null), modes = Make("Modes", null), credits = Make("CreditsView", null);
		GameObject levels = Make("Levels", null), loading = Make("Loading", null);
		views.viewLogo = logo;
		views.viewLevels = levels;
		views.viewModes = modes;
		// Program's tap command sends IsPressed to this object by its name, so the name must stay
		// "Tap".
		Make("Tap", logo, typeof(TapButton)).GetComponent<TapButton>().modes = modes;
		Make("Classic", modes, typeof(ShowPickLevel)).GetComponent<ShowPickLevel>().pickLevel = levels;
		StartLevel endless = Make("Endless", modes, typeof(StartLevel)).GetComponent<StartLevel>();
		endless.levelToStart = "Endless";
		endless.loading = loading;
		endless.pickLevel = modes;
		enterCredits enter = Make("Credits", modes, typeof(enterCredits)).GetComponent<enterCredits>();
		enter.c = modes;
		enter.m = credits;
		Make("Sound", modes, typeof(SoundButtonControl), typeof(tk2dSprite));
		exitCredits exit = Make("Back", credits, typeof(exitCredits)).GetComponent<exitCredits>();
		exit.c = credits;
		exit.m = modes;
		LevelButton(levels, loading, "Level1", 1, "");
		LevelButton(levels, loading, "Level1Drunk", 1, "Drunk");
		LevelButton(levels, loading, "Level2", 2, "");
		Make("BestEndless", levels, typeof(TextMesh), typeof(besMenuEndless));
		// The views other than the logo are turned off last, after their children are wired; the
		// loop wakes only behaviours active in the hierarchy, so these buttons get Awake and Start
		// only once their view is shown.
		modes.SetActive(false);
		credits.SetActive(false);
		levels.SetActive(false);
		loading.SetActive(false);
	}

	/// <summary>
	/// Makes a level button and its best-score text under the level list. For "Level1Drunk", 1,
	/// "Drunk" the button gets levelName "Level1Drunk" and help "Drunk", and the text gets
	/// wNrString "1" and drunk true; an empty help marks the sober variant.
	/// </summary>
	private static void LevelButton (GameObject levels, GameObject loading, string name, int nr, string help) {
		loadLevelName button = Make(name, levels, typeof(loadLevelName), typeof(tk2dSprite)).GetComponent<loadLevelName>();
		button.levelName = name;
		button.levelNr = nr;
		button.help = help;
		button.loading = loading;
		button.pickLevel = levels;
		besMenu best = Make("Best" + name, levels, typeof(TextMesh), typeof(besMenu)).GetComponent<besMenu>();
		best.wNrString = nr.ToString();
		best.drunk = help == "Drunk";
	}

	// One circle, "Level": section "1" from save 1 with spikes inside and outside the rim, section "2" from save 2 to the finish.
	private static void Level (bool drunk) {
		Make("Main Camera", null, typeof(BasicCamSetup)).transform.localPosition = new Vector3(0, 0, -10);
		// The level's circle sits at the origin and turns at 60 degrees a second.
		GameObject level = Circle("Level", 0, 60);
		GameObject one = Make("1", level, typeof(LevelChildrenControl)), two = Make("2", level, typeof(LevelChildrenControl));
		// Save 1 at angle 0 lands at (0, 5.5), the top of the rim.
		Save(one, 1, 0, drunk);
		OpenCloseSpikes spikes = Make("Spikes", one, typeof(OpenCloseSpikes)).GetComponent<OpenCloseSpikes>();
		spikes.openTime = 10;
		spikes.period = 0.5f;
		// Both spikes share one OpenCloseSpikes with openTime 10 and period 0.5: the one at -60
		// degrees sits inside the rim, the one at -120 outside.
		Spike(spikes.gameObject, -60, false);
		Spike(spikes.gameObject, -120, true);
		Save(two, 2, 180, drunk);
		// At 135 degrees Rim gives about (3.89, -3.89).
		Rim(Make("Obstacle", two, typeof(RotateMe)), 135, R + 0.5f);
		// Rim returns the object it placed, so the component is read straight off it; at 60
		// degrees the finish lands at about (4.76, 2.75).
		FinishControl finish = Rim(Make("Finish", two, typeof(FinishControl), typeof(SphereCollider)), 60, R + 0.5f).GetComponent<FinishControl>();
		Sphere(finish.gameObject, "Finish", 0.5f);
		finish.levelToLoad = "Menu";
		finish.drunk = drunk;
		GameObject arena = Make("Arena", null);
		GameObject player = Player(arena, typeof(PlayerControl));
		// Added after the player, so that the player has started when the arena puts it at the save.
		ArenaControl arenaControl = arena.AddComponent<ArenaControl>();
		// With "1" the arena keeps its save under "saveNr1", or "saveNr1Drunk" when drunk.
		arenaControl.worldNrString = "1";
		arenaControl.drunk = drunk;
		GameObject pause = Make("PauseButton", null, typeof(PauseButton)), pauseMenu = Make("PauseMenu", null), loading = Make("Loading", null);
		pause.GetComponent<PauseButton>().pauseMenu = pauseMenu;
		Resume(Make("Resume", pauseMenu, typeof(ResumeButton)), pauseMenu, pause);
		RestartButton restart = Make("Restart", pauseMenu, typeof(RestartButton)).GetComponent<RestartButton>();
		restart.pauseMenu = pauseMenu;
		restart.pauseButton = pause;
		restart.drunk = drunk;
		restart.loading = loading;
		restart.level = level;
		restart.player = player;
		GameObject startUi = Make("StartUi", null, typeof(StartUiControl));
		startUi.GetComponent<StartUiControl>().pauseButton = pause;
		Resume(Make("Go", startUi, typeof(ResumeButton)), startUi, pause);
		Make("Deaths", null, typeof(TextMesh), typeof(deathsControl)).GetComponent<deathsControl>().drunk = drunk;
		pauseMenu.SetActive(false);
		loading.SetActive(false);
	}

	// Two circles side by side, rims nearly touching, turning opposite ways, so that the player goes from one to the other.
	private static void Endless () {
		GameObject cam = Make("Main Camera", null, typeof(BasicCamSetup));
		cam.transform.localPosition = new Vector3(0, 0, -10);
		EndlessCircle(Circle("Left", 0, 60), 180);
		// The right circle's centre is at x = 2R + 0.2 = 10.2, and its speed of -60 turns it
		// against the left one.
		EndlessCircle(Circle("Right", 2 * R + 0.2f, -60), 0);
		GameObject arena = Make("Arena", null, typeof(ArenaControlEndless));
		// The arena stays at the world origin, the left circle's centre, so the player starts at
		// (0, 5), the top of that rim; ArenaControlEndless takes this pose as the first respawn
		// point.
		Player(arena, typeof(PlayerControlEndless)).transform.localPosition = new Vector3(0, R, 0);
		GameObject record = Make("Record", null, typeof(TextMesh), typeof(bestControl));
		Make("Distance", null, typeof(TextMesh), typeof(distControl)).GetComponent<distControl>().bestControl = record.GetComponent<bestControl>();
		GameObject background = Make("Background", null, typeof(bgEndlessAntiRot), typeof(coloorr));
		background.GetComponent<bgEndlessAntiRot>().cam = cam.transform;
		coloorr colours = background.GetComponent<coloorr>();
		colours.tk2dBaseSprite = Make("Background1", background, typeof(tk2dSprite)).GetComponent<tk2dSprite>();
		colours.tk2dBaseSprite2 = Make("Background2", background, typeof(tk2dSprite)).GetComponent<tk2dSprite>();
		colours.tk2dBaseSprite3 = Make("Background3", background, typeof(tk2dSprite)).GetComponent<tk2dSprite>();
		colours.tk2dBaseSprite4 = Make("Background4", background, typeof(tk2dSprite)).GetComponent<tk2dSprite>();
		GameObject loading = Make("Loading", null);
		StartLevel menu = Make("Menu", null, typeof(StartLevel)).GetComponent<StartLevel>();
		menu.levelToStart = "Menu";
		menu.loading = loading;
		menu.pickLevel = menu.gameObject;
		loading.SetActive(false);
	}

	/// <summary>
	/// Each endless circle gets one spike outside its rim at spikeAngle and a vibro a quarter turn
	/// further clockwise; Left puts its spike at the bottom (180), Right at the top (0).
	/// </summary>
	private static void EndlessCircle (GameObject root, float spikeAngle) {
		root.AddComponent<RestartEndless>();
		OpenCloseSpikesEndless spikes = Make("Spikes", root, typeof(OpenCloseSpikesEndless)).GetComponent<OpenCloseSpikesEndless>();
		spikes.openTime = 10;
		spikes.period = 0.5f;
		Spike(spikes.gameObject, spikeAngle, true);
		RotateVibro vibro = Rim(Make("Vibro", root, typeof(RotateVibro)), spikeAngle + 90, R + 0.5f).GetComponent<RotateVibro>();
		// Set after Rim, since Make leaves every child at identity rotation.
		vibro.transform.localRotation = Quaternion.Euler(0, 0, 30);
		vibro.begAngle = 10;
		vibro.endAngle = 50;
		Make("Zone", root, typeof(SphereCollider), typeof(SetRadius), typeof(TurnOffSpikes));
	}

	/// <summary>
	/// The circle's collider, tagged "Circle", has radius R + 0.9 = 5.9, wider than the rim.
	/// </summary>
	private static GameObject Circle (string name, float x, float speed) {
		GameObject root = Make(name, null, typeof(Circle), typeof(SphereCollider));
		root.transform.localPosition = new Vector3(x, 0, 0);
		Circle circle = root.GetComponent<Circle>();
		circle.r = R;
		circle.speed = speed;
		Sphere(root, "Circle", R + 0.9f);
		return root;
	}

	/// <summary>
	/// The player's radius-0.5 collider is tagged "Player", the tag BasicCamSetup looks it up by;
	/// toFollowHelper is made under the arena because the camera finds it by name in Start and
	/// follows it every frame.
	/// </summary>
	private static GameObject Player (GameObject arena, Type control) {
		GameObject player = Make("Player", arena, control, typeof(tk2dSprite), typeof(Renderer), typeof(SphereCollider));
		Sphere(player, "Player", 0.5f);
		Make("toFollowHelper", arena);
		return player;
	}

	/// <summary>
	/// Save&lt;nr&gt; is placed on the rim at the given angle; its Check child carries the
	/// SaveControl whose saveNr the arena compares with the stored save, and its Animation child
	/// fills a 60-segment disc of radius 4.4.
	/// </summary>
	private static void Save (GameObject section, int nr, float angle, bool drunk) {
		GameObject save = Rim(Make("Save" + nr, section), angle, R + 0.5f);
		SaveControl check = Make("Check", save, typeof(SaveControl), typeof(SphereCollider)).GetComponent<SaveControl>();
		Sphere(check.gameObject, "Save", 0.5f);
		check.saveNr = nr;
		check.drunk = drunk;
		BuildFilledCircleMesh fill = Make("Animation", save, typeof(SaveAnimation), typeof(BuildFilledCircleMesh), typeof(MeshFilter)).GetComponent<BuildFilledCircleMesh>();
		fill.radius = 4.4f;
		fill.elements = 60;
	}

	// A closed spike on an arm from the circle's centre; SetSpikeY puts it inside or outside the rim.
	private static void Spike (GameObject spikes, float angle, bool outSide) {
		GameObject arm = Make("Arm", spikes);
		arm.transform.localRotation = Quaternion.Euler(0, 0, 180 - angle);
		GameObject spike = Make("Spike", arm, typeof(SpikeControl), typeof(tk2dSpriteAnimator), typeof(SphereCollider), typeof(SetSpikeY));
		Sphere(spike, "Wall", 0.5f);
		// The spike starts closed: with its collider off, the loop reports no contact with it. The
		// collider property returns this SphereCollider, the object's first Collider.
		spike.collider.enabled = false;
		spike.GetComponent<SetSpikeY>().outSide = outSide;
	}

	private static void Resume (GameObject button, GameObject pauseMenu, GameObject pauseButton) {
		ResumeButton resume = button.GetComponent<ResumeButton>();
		resume.pauseMenu = pauseMenu;
		resume.pauseButton = pauseButton;
	}

	/// <summary>
	/// Every new GameObject adds itself to the loop's list. A child's local pose is reset after
	/// parenting because the parent setter keeps the world pose, so each child starts at its
	/// parent's origin and rotation. Components are added in the order given, which is the order
	/// GetComponent searches and the loop calls them in.
	/// </summary>
	private static GameObject Make (string name, GameObject parent, params Type[] components) {
		GameObject o = new GameObject(name);
		if (parent != null) {
			o.transform.parent = parent.transform;
			o.transform.localPosition = new Vector3(0, 0, 0);
			o.transform.localRotation = new Quaternion(0, 0, 0, 1);
		}
		foreach (Type type in components) o.AddComponent(type);
		return o;
	}

	/// <summary>
	/// The angle is in degrees clockwise from the top: x is sin and y is cos, so 90 gives
	/// (distance, 0) and 180 gives (0, -distance).
	/// </summary>
	private static GameObject Rim (GameObject o, float angle, float distance) {
		float a = angle * Mathf.PI / 180;
		o.transform.localPosition = new Vector3(Mathf.Sin(a) * distance, Mathf.Cos(a) * distance, 0);
		return o;
	}

	/// <summary>
	/// The object must already have a SphereCollider, as GetComponent otherwise returns null.
	/// </summary>
	private static void Sphere (GameObject o, string tag, float radius) {
		o.tag = tag;
		o.GetComponent<SphereCollider>().radius = radius;
	}
}
