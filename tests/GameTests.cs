// One test a job, driven through the example's scenes and commands as a player drives them.
// The engine stand-in is static, so the tests run one at a time.
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets a fresh instance, so this resets saved settings, the time scale and the platform
/// before every test and registers the scenes again.
/// </summary>
public class GameTests {
	public GameTests () {
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Application.platform = RuntimePlatform.Android;
		Scenes.Register();
	}

	/// <summary>
	/// Commands go to Program.Command one by one, in the order given, so a "wait" only covers time
	/// after the commands before it.
	/// </summary>
	private static void Do (params string[] commands) {
		foreach (string command in commands) Program.Command(command);
	}

	/// <summary>
	/// This steps the loop at most 600 times and stops early once the condition holds. It then
	/// asserts the condition, so a condition that never comes true fails the test instead of
	/// hanging.
	/// </summary>
	private static void Until (Func<bool> done) {
		for (int i = 0; i < 600 && !done(); i++) Loop.Step();
		Assert.True(done());
	}

	private static GameObject Find (string name) { return GameObject.Find(name); }
	private static string Text (string name) { return Find(name).GetComponent<TextMesh>().text; }
	/// <summary>
	/// This parses the last space-separated word of the text: "DISTANCE 23" gives 23 and "RECORD:
	/// 30" gives 30. int.Parse throws if that word isn't a whole number.
	/// </summary>
	private static int Number (string name) { return int.Parse(Text(name).Split(' ')[^1]); }
	private static tk2dBaseSprite Sprite (string name) { return Find(name).GetComponent<tk2dBaseSprite>(); }

	/// <summary>
	/// This reads only the first SpikeControl found under the circle and counts the spike as open
	/// when that object's collider is enabled.
	/// </summary>
	private static bool SpikeOpen (string circle) {
		return Find(circle).GetComponentsInChildren(typeof(SpikeControl))[0].gameObject.collider.enabled;
	}

	/// <summary>
	/// x and y may each be up to 0.2 off the target, and z isn't checked.
	/// </summary>
	private static void AssertNear (float x, float y, Transform t) {
		Assert.InRange(t.position.x, x - 0.2f, x + 0.2f);
		Assert.InRange(t.position.y, y - 0.2f, y + 0.2f);
	}

	[Fact]
	public void MenuShowsModesAndLevelsAndLoadsOnlyOpenLevels () {
		Loop.Load("Menu");
		Do("tap", "wait 0.5");
		Assert.Null(Find("Logo"));
		Do("send Classic IsPressed", "wait 0.2");
		Assert.Null(Find("Modes"));
		// A scale of 1.05 is what the tests take as an open level. Pressing the locked Level2
		// leaves the level list showing, and only Level1 loads a level with its death counter.
		Assert.Equal(1.05f, Find("Level1").transform.localScale.x);
		Do("send Level2 IsPressed", "wait 0.1");
		Assert.NotNull(Find("Levels"));
		Do("send Level1 IsPressed", "wait 0.1");
		Assert.Equal("Deaths 0", Text("Deaths"));
	}

	[Fact]
	public void SoundButtonTurnsSoundOffAndOn () {
		Loop.Load("Menu");
		Do("tap", "wait 0.5", "send Sound IsPressed");
		Assert.Equal(-1, PlayerPrefs.GetInt("sfx"));
		Assert.Equal("soundButtonOff", Sprite("Sound").spriteName);
		Do("send Sound IsPressed");
		Assert.Equal(1, PlayerPrefs.GetInt("sfx"));
		Assert.Equal("soundButton", Sprite("Sound").spriteName);
	}

	[Fact]
	public void SoundSettingOtherThanOnOrOffChangesNothing () {
		PlayerPrefs.SetInt("sfx", 0);
		Loop.Load("Menu");
		Do("tap", "wait 0.5", "send Sound IsPressed");
		Assert.Equal(0, PlayerPrefs.GetInt("sfx"));
		Assert.Null(Sprite("Sound").spriteName);
	}

	[Fact]
	public void CreditsOpenAndTheBackKeyReturns () {
		Loop.Load("Menu");
		Do("tap", "wait 0.5", "send Credits IsPressed", "wait 0.1");
		Assert.NotNull(Find("CreditsView"));
		Assert.Null(Find("Modes"));
		Do("back", "wait 0.1");
		Assert.Null(Find("CreditsView"));
		Assert.NotNull(Find("Modes"));
	}

	[Fact]
	public void TapMovesThePlayerOutAndInButNotWhilePaused () {
		Loop.Load("Level1");
		Do("wait 0.1", "tap", "wait 0.02");
		Assert.True(Sprite("Player").FlipY);
		// The first tap flips the player and moves it from y 5 to 6, and the second moves it back.
		// The check allows three decimal places.
		Assert.Equal(6, Find("Player").transform.localPosition.y, 3);
		Do("tap", "wait 0.02");
		Assert.False(Sprite("Player").FlipY);
		Assert.Equal(5, Find("Player").transform.localPosition.y, 3);
		Do("send PauseButton OnClicked", "tap", "wait 0.02");
		Assert.False(Sprite("Player").FlipY);
	}

	[Fact]
	public void OpenSpikeKillsAndThePlayerComesBackAtTheSave () {
		Loop.Load("Level1");
		// With no input the player runs into the open spike. Its renderer is hidden while it is
		// dead and shown again when it comes back near (0, 5).
		Until(() => Text("Deaths") == "Deaths 1");
		Renderer renderer = Find("Player").GetComponent<Renderer>();
		Assert.False(renderer.enabled);
		Until(() => renderer.enabled);
		AssertNear(0, 5, Find("Player").transform);
		Assert.Equal(1, PlayerPrefs.GetInt("Deaths1"));
	}

	[Fact]
	public void TappingPastTheSpikesReachesSave2 () {
		Loop.Load("Level1");
		// The waits time the two taps so the player gets past both spikes. Reaching Save2 shows as
		// saveNr1 becoming 2, its animation mesh rising to y 4.4, and the object named "1" being
		// gone.
		Do("wait 0.6", "tap", "wait 1", "tap", "wait 2.5");
		Assert.Equal("Deaths 0", Text("Deaths"));
		Assert.Equal(2, PlayerPrefs.GetFloat("saveNr1"));
		Mesh mesh = Find("Save2").transform.Find("Animation").GetComponent<MeshFilter>().mesh;
		Assert.True(mesh.vertices[1].y >= 4.4f);
		Assert.Null(Find("1"));
	}

	[Fact]
	public void StoredCheckpointWaitsOnTheStartScreen () {
		// Checkpoint 2 starts the player near (0, -5) with time stopped and no pause button until
		// Go is pressed.
		PlayerPrefs.SetFloat("saveNr1", 2);
		Loop.Load("Level1");
		Do("wait 0.5");
		AssertNear(0, -5, Find("Player").transform);
		Assert.NotNull(Find("StartUi"));
		Assert.Equal(0, Time.timeScale);
		Assert.Null(Find("PauseButton"));
		Do("send Go OnClicked", "wait 0.5");
		Assert.Null(Find("StartUi"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(Find("Player").transform.position.x > 2);
	}

	[Fact]
	public void PauseResumeAndRestart () {
		Loop.Load("Level1");
		Do("wait 0.1", "send PauseButton OnClicked", "wait 0.1");
		Assert.Equal(0, Time.timeScale);
		Do("send Resume OnClicked", "wait 0.1");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Find("PauseMenu"));
		PlayerPrefs.SetFloat("saveNr1", 2);
		PlayerPrefs.SetInt("Deaths1", 3);
		Do("send PauseButton OnClicked", "wait 0.1", "send Restart OnClicked", "wait 0.1");
		// Restart sets the checkpoint back to 1 and the deaths back to 0, and starts time again.
		Assert.Equal(1, PlayerPrefs.GetFloat("saveNr1"));
		Assert.Equal(0, PlayerPrefs.GetInt("Deaths1"));
		Assert.Equal(1, Time.timeScale);
		Assert.NotNull(Find("Player"));
	}

	/// <summary>
	/// Both checkpoint keys are set to 2, so either variant starts at Save2. The deaths key takes
	/// the suffix: "" gives "Deaths1" and "Drunk" gives "Deaths1Drunk". Go followed by 2.5 seconds
	/// reaches the finish.
	/// </summary>
	private static void FinishFromSave2 (string drunkString, int deaths) {
		PlayerPrefs.SetFloat("saveNr1", 2);
		PlayerPrefs.SetFloat("saveNr1Drunk", 2);
		PlayerPrefs.SetInt("Deaths1" + drunkString, deaths);
		Loop.Load("Level1" + drunkString);
		Do("wait 0.1", "send Go OnClicked", "wait 2.5");
	}

	[Fact]
	public void FinishOpensLevel2AndStoresTheBest () {
		FinishFromSave2("", 3);
		Assert.NotNull(Find("Levels"));
		Assert.Equal(2, PlayerPrefs.GetInt("ClassicUnlocked"));
		Assert.Equal(3, PlayerPrefs.GetInt("Best1"));
		Assert.Equal("3", Text("BestLevel1"));
		Assert.Equal(1.05f, Find("Level2").transform.localScale.x);
		// The Drunk run keeps its own best and resets its own checkpoint to 1, and Best1 stays at
		// 3.
		FinishFromSave2("Drunk", 5);
		Assert.Equal(5, PlayerPrefs.GetInt("Best1Drunk"));
		Assert.Equal(3, PlayerPrefs.GetInt("Best1"));
		Assert.Equal(1, PlayerPrefs.GetFloat("saveNr1Drunk"));
	}

	[Fact]
	public void FinishKeepsTheFewestDeaths () {
		// A stored best of 2 beats a finish with 4 deaths, so 2 is kept.
		PlayerPrefs.SetInt("Best1", 2);
		FinishFromSave2("", 4);
		Assert.Equal(2, PlayerPrefs.GetInt("Best1"));
	}

	[Fact]
	public void EndlessCountsDistanceKeepsTheRecordAndSwitchesSpikes () {
		Loop.Load("Endless");
		// After 4.5 seconds the distance reads 22 to 24 and the record matches it. The tap ends
		// the run, the distance drops to 0, and the record is saved as "endless1" and shown on the
		// menu as BestEndless.
		Do("wait 4.5");
		Assert.NotNull(Find("Right").transform.Find("Arena"));
		Assert.InRange(Number("Distance"), 22, 24);
		Assert.Equal("RECORD: " + Number("Distance"), Text("Record"));
		Assert.False(SpikeOpen("Left"));
		Assert.True(SpikeOpen("Right"));
		Do("tap");
		Until(() => Text("Distance") == "DISTANCE 0");
		int record = Number("Record");
		Assert.True(record > 24);
		Assert.Equal(record, PlayerPrefs.GetInt("endless1"));
		Do("send Menu IsPressed", "wait 0.1", "tap", "wait 0.5", "send Classic IsPressed", "wait 0.1");
		Assert.Equal(record.ToString(), Text("BestEndless"));
	}
}
