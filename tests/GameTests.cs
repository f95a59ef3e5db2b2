// One test a job of ../shared/jobs.md, then the rules and branches that it rests on, through the game's scripts on
// the levels that the example sets up.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets a fresh instance, so the constructor rebuilds the Flappy level every time.
/// Engine, Time, Input, PlayerPrefs and Application are static, so tests must not run side by side,
/// and the assembly attribute turns parallel runs off.
/// </summary>
public class GameTests
{
	GameObject player;

	public GameTests()
	{
		// Undoes what earlier tests leave: saved prefs, a time scale of 0 from a pause or game
		// over, and the loaded level name. Time.time is not reset; waits are measured from it, so
		// only differences matter.
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Application.loadedLevelName = "Flappy";
		Play();
	}

	void Play()
	{
		Levels.Flappy();
		// One frame runs every script's Start and first Update before a test looks at the level.
		Engine.Frame(0.02f);
		player = Find("player");
	}

	static GameObject Find(string name) { return Levels.Find(name); }
	static bool Shown(string name) { return Find(name).active; }
	static string Text(string name) { return Find(name).GetComponent<tk2dTextMesh>().text; }
	static void Tap(string name) { Engine.Touch(Find(name), TouchPhase.Ended, 0.02f); }

	/// <summary>
	/// Sets the mouse flags without running a frame, since Frame clears them; the caller then calls
	/// the script's PC method by hand.
	/// </summary>
	static void Mouse(string name)
	{
		Input.mousePosition = Find(name).transform.position;
		Input.mouseDown = true;
	}

	[Fact]
	public void Flap_TouchBeginningOnAnythingFliesUp()
	{
		// The stub's Rigidbody starts with gravity on, so the first frame's scripts have turned it
		// off and set the start animation.
		Assert.False(player.rigidbody.useGravity);
		Assert.Equal("start", player.animation.playing);
		Engine.Touch(player, TouchPhase.Began, 0.02f);
		Assert.True(player.rigidbody.useGravity);
		// 5 is the jump speed that Levels gives the player.
		Assert.Equal(new Vector3 { y = 5 }, player.rigidbody.velocity);
		Assert.Equal("up", player.animation.playing);
		Engine.Touch(player, TouchPhase.Ended, 0.02f);
		Assert.Equal("d", player.animation.playing);
	}

	[Fact]
	public void Flap_TapOnNothingChangesNothing()
	{
		// Every object stands at y 0 and x 0 or more, so a touch at (-9, -9) hits none of them.
		Input.touches = new[] { new Touch { position = new Vector2(-9, -9), phase = TouchPhase.Began } };
		Engine.Frame(0.02f);
		Input.touches = new[] { new Touch { position = new Vector2(-9, -9), phase = TouchPhase.Ended } };
		Engine.Frame(0.02f);
		Assert.False(player.rigidbody.useGravity);
		Assert.Equal("start", player.animation.playing);
		Assert.False(Shown("tree"));
	}

	[Fact]
	public void Flap_MouseButtonFliesUpAndReleaseFadesDown()
	{
		Input.mouseDown = true;
		player.GetComponent<jump>().forpc();
		Assert.True(player.rigidbody.useGravity);
		Assert.Equal("up", player.animation.playing);
		Input.mouseUp = true;
		Input.mouseDown = false;
		player.GetComponent<jump>().forpc();
		Assert.Equal("d", player.animation.playing);
	}

	[Fact]
	public void BeginRun_TapOnTapanyShowsPauseScoreAndTree()
	{
		// Levels makes these objects shown, so a script has hidden them in the first frame.
		Assert.False(Shown("pauseCollider") || Shown("score") || Shown("tree"));
		Assert.True(Shown("startbg"));
		Tap("tapany");
		Assert.True(Shown("pauseCollider") && Shown("score") && Shown("tree"));
		Assert.False(Shown("startbg"));
	}

	[Fact]
	public void BeginRun_TapElsewhereShowsOnlyTheTree()
	{
		Tap("player");
		Assert.True(Shown("tree"));
		Assert.False(Shown("pauseCollider"));
	}

	[Fact]
	public void BeginRun_MouseClickOnTapany()
	{
		Mouse("tapany");
		Find("tapany").GetComponent<hidestart>().pc();
		Find("hide").GetComponent<hide>().forpc();
		Assert.True(Shown("pauseCollider") && Shown("score") && Shown("tree"));
	}

	[Fact]
	public void WorldMotion_MovesUntilGameOver()
	{
		GameObject trunk = Find("trunk up"), clouds = Find("clouds");
		// The trunk copy moves left at the speedForward of 2 set in Levels.
		Assert.Equal(-2, trunk.rigidbody.velocity.x);
		Assert.True(Find("background").renderer.material.mainTextureOffset.x > 0);
		float offset = clouds.renderer.material.mainTextureOffset.x;
		Assert.True(offset > 0);
		// One frame after this pref is set, the trunk, background and clouds stand still.
		PlayerPrefs.SetString("GameOver", "true");
		Engine.Frame(0.02f);
		Assert.Equal(0, trunk.rigidbody.velocity.x);
		Assert.Equal(0, Find("background").GetComponent<scroll>().scrollSpeed);
		Assert.Equal(offset, clouds.renderer.material.mainTextureOffset.x);
	}

	[Fact]
	public void Obstacles_SpawnerPlacesATreeLaterAndKillerDestroys()
	{
		GameObject trunk = Find("trunk up");
		// The spawner meets the trunk, and after 0.6 s there is still no new tree. The killer then
		// removes the passed trunk, and by 0.8 s a new one stands at the point. Find returns the
		// new one because the old one has left the list.
		Engine.Enter(Find("spawner"), trunk);
		Engine.Frame(0.6f);
		Assert.Single(Engine.objects, o => o.name == "trunk up");
		Engine.Enter(Find("killer"), trunk);
		Engine.Frame(0.2f);
		Assert.DoesNotContain(trunk, Engine.objects);
		Assert.Equal(Find("point").transform.position, Find("trunk up").transform.position);
	}

	[Fact]
	public void Obstacles_SpawnerIgnoresAllButTrunks()
	{
		Engine.Enter(Find("spawner"), Find("pollen"));
		Engine.Frame(1);
		Assert.Single(Engine.objects, o => o.name == "trunk up");
	}

	[Fact]
	public void Score_PassedTrunkAndPollenAddTen()
	{
		// Passing a trunk adds 10 with the point sound, and the pollen adds 10 more. So 20 shows
		// in both texts and in the score pref, and the pollen is taken away.
		Engine.Exit(player, Find("trunk up"));
		Assert.Equal("point", player.audio.played.name);
		Engine.Enter(player, Find("pollen"));
		Engine.Frame(0.02f);
		Assert.Equal("20", Text("score"));
		Assert.Equal("20", Text("gameoverscore"));
		Assert.Equal(20, PlayerPrefs.GetInt("score"));
		Assert.Equal("1", Text("pollens"));
		Assert.DoesNotContain(Engine.objects, o => o.name == "pollen");
	}

	[Fact]
	public void Score_Pollen2CountsWithoutSound()
	{
		// A pollen2 counts 10 but plays nothing, so played stays null.
		Engine.Enter(player, Find("pollen2"));
		Engine.Frame(0.02f);
		Assert.Equal("10", Text("score"));
		Assert.Equal("1", Text("pollens"));
		Assert.Null(player.audio.played);
	}

	[Fact]
	public void GameOver_WallEndsTheGame()
	{
		// The contact alone, with no frame, ends the game.
		Engine.Enter(player, Find("wall"));
		Assert.Equal("true", PlayerPrefs.GetString("GameOver"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(player.rigidbody.isKinematic);
		Assert.True(Shown("gameover"));
		Assert.Null(player.animation.playing);
		Assert.False(player.GetComponent<jump>().enabled);
		Assert.Equal("hit", player.audio.played.name);
		Assert.False(Find("music").audio.isPlaying);
		Assert.Equal("slow", player.GetComponent<tk2dSpriteAnimator>().playing);
	}

	[Fact]
	public void GameOver_UppercollEndsWithoutThePrefOrTimeScale()
	{
		Engine.Enter(player, Find("uppercoll"));
		Assert.True(Shown("gameover"));
		Assert.False(player.GetComponent<jump>().enabled);
		// The pref reads false, not the empty default, so it has been written as false.
		Assert.Equal("false", PlayerPrefs.GetString("GameOver"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void BestScore_NewBestIsShownAndSaved()
	{
		// With a saved best of 5, one passed trunk scores 10, which beats it.
		PlayerPrefs.SetInt("Hscore", 5);
		Engine.Exit(player, Find("trunk up"));
		Engine.Frame(0.02f);
		Engine.Enter(player, Find("wall"));
		Assert.Equal("10", Text("best"));
		Assert.Equal(10, PlayerPrefs.GetInt("Hscore"));
	}

	[Fact]
	public void BestScore_StaysWhenNewScoreIsLower()
	{
		// A score of 0 does not beat 50, so both values stay.
		PlayerPrefs.SetInt("Hscore", 50);
		Engine.Enter(player, Find("wall"));
		Assert.Equal("50", Text("best"));
		Assert.Equal(50, PlayerPrefs.GetInt("Hscore"));
	}

	[Fact]
	public void Pause_PausesAndResumesJumpAfterATenthOfASecond()
	{
		// Pause is tapped only after tapany, because a tap does not hit hidden objects.
		Tap("tapany");
		Tap("pauseCollider");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("pausescreen"));
		// At time scale 0, a frame of one second adds nothing to Time.time.
		Engine.Frame(1);
		Assert.False(player.GetComponent<jump>().enabled);
		// The resume tap's own frame still runs at scale 0, so game time starts only after it.
		// Jump is still off at 0.05 s and back on by 0.15 s.
		Tap("resumecoll");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("pausescreen"));
		Engine.Frame(0.05f);
		Assert.False(player.GetComponent<jump>().enabled);
		Engine.Frame(0.1f);
		Assert.True(player.GetComponent<jump>().enabled);
	}

	[Fact]
	public void Pause_ResumeWaitsOnGameTime()
	{
		Tap("tapany");
		Tap("pauseCollider");
		Tap("resumecoll");
		// Pausing right after resuming stops game time, so the resume's wait cannot end.
		Tap("pauseCollider");
		Engine.Frame(1);
		Assert.False(player.GetComponent<jump>().enabled);
	}

	[Fact]
	public void Pause_MouseClickOnPause()
	{
		Tap("tapany");
		Mouse("pauseCollider");
		pause pausing = Find("pause").GetComponent<pause>();
		// pc is a coroutine, so it is started here to run up to its first yield.
		pausing.StartCoroutine(pausing.pc());
		Assert.Equal(0, Time.timeScale);
		Assert.False(player.GetComponent<jump>().enabled);
	}

	/// <summary>
	/// Each row gives a button, the level it should load (empty when it loads none) and the playy
	/// pref it should leave (empty when it sets none, the GetString default).
	/// </summary>
	[Theory]
	[InlineData("playCollider", "Flappy", "true")]
	[InlineData("restartcoll", "Flappy", "true")]
	[InlineData("Mplay", "", "true")]
	[InlineData("homeCollider", "Flappy", "false")]
	[InlineData("Play", "Flappy", "false")]
	[InlineData("home", "Flappy", "false")]
	[InlineData("set", "settings", "")]
	[InlineData("aboutCollider", "aboutUs", "")]
	[InlineData("howto", "HowToPlay", "")]
	public void Menu_ButtonsSetPlayyAndLoadLevels(string button, string level, string playy)
	{
		// Cleared so that a row can tell a load of Flappy from no load at all.
		Application.loadedLevelName = "";
		Tap(button);
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Equal(playy, PlayerPrefs.GetString("playy"));
	}

	[Fact]
	public void Menu_ScreensFollowPlayyAndShare()
	{
		Assert.True(Shown("menu"));
		Assert.False(Shown("gameplay"));
		PlayerPrefs.SetString("playy", "true");
		Engine.Frame(0.02f);
		Assert.False(Shown("menu"));
		Assert.True(Shown("gameplay"));
		// Shown by hand so that the share tap has a game-over screen to hide.
		Find("gameover").active = true;
		Tap("shareCollider");
		Assert.True(Shown("share"));
		Assert.False(Shown("gameover"));
	}

	[Fact]
	public void Menu_MouseClickOnPlay()
	{
		Application.loadedLevelName = "";
		Mouse("playCollider");
		Find("linking").GetComponent<linking>().forPc();
		Assert.Equal("Flappy", Application.loadedLevelName);
		Assert.Equal("true", PlayerPrefs.GetString("playy"));
	}

	[Fact]
	public void Sound_SettingsTogglesFollowAndSavePrefs()
	{
		PlayerPrefs.SetString("bgsound", "false");
		PlayerPrefs.SetString("chsound", "true");
		// Records the level name, as a load would, before the level's objects are built.
		Application.LoadLevel("settings");
		Levels.Settings();
		Assert.False(Shown("onBg") || Shown("offCh"));
		Assert.True(Shown("offBg") && Shown("onCh"));
		Tap("offBg");
		Tap("onCh");
		Assert.True(Shown("onBg") && Shown("offCh"));
		Assert.False(Shown("offBg") || Shown("onCh"));
		Assert.Equal("true", PlayerPrefs.GetString("bgsound"));
		Assert.Equal("false", PlayerPrefs.GetString("chsound"));
		Tap("onBg");
		Tap("offCh");
		Assert.Equal("false", PlayerPrefs.GetString("bgsound"));
		Assert.Equal("true", PlayerPrefs.GetString("chsound"));
	}

	[Fact]
	public void Sound_VolumesFollowPrefs()
	{
		PlayerPrefs.SetString("bgsound", "false");
		PlayerPrefs.SetString("chsound", "false");
		// Rebuilt after the prefs change, so the scripts read the new values as they start.
		Play();
		Assert.Equal(0, Find("music").audio.volume);
		Assert.Equal(0, player.audio.volume);
	}

	[Fact]
	public void Intro_PlaysItsAnimationsAndLoadsFlappyAfterSevenSeconds()
	{
		Application.LoadLevel("intro");
		Levels.Intro();
		Engine.Frame(0.1f);
		Assert.Equal(new[] { "splash", "fly2", "intro", "topmask", "maskbottom", "uproll", "bottmroll" },
			new[] { "splash", "fly2", "annim", "topmask", "bottommask", "toproll", "bottomroll" }.Select(name => Find(name).animation.playing));
		Engine.Enter(Find("stopp"), Find("butterfly"));
		Assert.Equal("New Clip", Find("bee").GetComponent<tk2dSpriteAnimator>().playing);
		Engine.Enter(Find("stopp"), Find("flyer"));
		Assert.Equal("slow2", Find("bee").GetComponent<tk2dSpriteAnimator>().playing);
		// At 6.6 s the level is still intro; by 7.6 s Flappy has been loaded, with playy set to
		// false.
		Engine.Frame(6.5f);
		Assert.Equal("intro", Application.loadedLevelName);
		Engine.Frame(1);
		Assert.Equal("Flappy", Application.loadedLevelName);
		Assert.Equal("false", PlayerPrefs.GetString("playy"));
		// Recording intro again without rebuilding keeps the same scripts, and the test expects
		// them not to load Flappy a second time.
		Application.LoadLevel("intro");
		Engine.Frame(7);
		Assert.Equal("intro", Application.loadedLevelName);
	}

	[Fact]
	public void Butterfly_WatcherStopsOnlyTheButterfly()
	{
		Levels.Intro();
		// The flyer, tagged Player, is left as it was; only the butterfly is made kinematic.
		Engine.Enter(Find("watcher"), Find("flyer"));
		Assert.False(Find("flyer").rigidbody.isKinematic);
		Engine.Enter(Find("watcher"), Find("butterfly"));
		Assert.True(Find("butterfly").rigidbody.isKinematic);
	}
}
