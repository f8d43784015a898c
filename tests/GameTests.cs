using System.Linq;
using UnityEditor;
using UnityEngine;
using Xunit;

// The stand-in for Unity is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	public GameTests()
	{
		Scenes.Setup();
		// Axes are never cleared by a frame, unlike keys and buttons, so values left by the
		// controller test would still be read.
		Input.axes.Clear();
	}

	static GameObject Load(string scene)
	{
		Application.LoadLevel(scene);
		Application.EndFrame();
		Application.RunFrame();
		return GameObject.Find("baer");
	}

	static void Do(string command) => Assert.True(Scenes.Do(command));

	static float Step(GameObject o)
	{
		float x = o.transform.position.x;
		Application.RunFrame();
		return o.transform.position.x - x;
	}

	static string State(GameObject o) => o.GetComponent<Animator>().state;

	static void MoveTo(GameObject o, float x, float y) => o.transform.position = new Vector3(x, y, 0);

	[Fact]
	public void MainMenuStartsAndQuits()
	{
		foreach (var command in new[] { "click Start", "send StartButton StartGame" })
		{
			Load("Hauptmenu");
			Do(command);
			Assert.Equal("Level 1", Application.loadedLevelName);
		}
		foreach (var command in new[] { "click Beenden", "send QuitButton QuitGame", "send QuitButton OnClick" })
		{
			Load("Hauptmenu");
			Application.quit = false;
			Do(command);
			Assert.True(Application.quit);
		}
	}

	[Fact]
	public void LevelStartsAfterTheCountdownAndSpeedsUp()
	{
		Scenes.highscore.currentHighscore = 500;
		var baer = Load("Level 1");
		var skript = baer.GetComponent<Baerenskript>();
		// Level 1 resets the carried score of 500 on load, while Level 2 below keeps 700.
		Assert.Equal(0, Scenes.highscore.currentHighscore);
		Assert.Equal("zahl5", State(GameObject.Find("zaehler")));
		Do("wait 5");
		Assert.Equal(0, baer.transform.position.x);
		Assert.Equal(0.1501, Step(baer), 4);
		Do("wait 0.18");
		Assert.Equal(5, skript.speed);
		Application.RunFrame();
		Assert.Equal(5.05, skript.speed, 4);

		Scenes.highscore.currentHighscore = 700;
		Load("Level 2");
		Assert.Equal(700, Scenes.highscore.currentHighscore);
	}

	[Fact]
	public void JumpsOnceFromTheGroundAndOnceMoreInTheAir()
	{
		var baer = Load("Level 1");
		var body = baer.GetComponent<Rigidbody2D>();
		Do("wait 5.1");
		Do("W");
		Assert.Equal(10, body.velocity.y);
		Assert.Equal("Jump", State(baer));
		// At y 3 the ground detector follows to 2.5, clear of the ground's top at -0.5; velocity
		// is zeroed before each W so that its y shows whether a jump happened: the first in the
		// air gives 10, the second 0.
		MoveTo(baer, baer.transform.position.x, 3);
		Do("wait 0.1");
		foreach (float expected in new[] { 10f, 0f })
		{
			body.velocity = new Vector2(0, 0);
			Do("W");
			Assert.Equal(expected, body.velocity.y);
		}
	}

	[Fact]
	public void SprintDoublesTheStepForOneSecondThenCoolsDown()
	{
		var baer = Load("Level 1");
		Do("wait 5.1");
		float step = Step(baer);
		Do("D");
		// The ranges allow for speed growing by 0.05 a frame; about one second after D the sprint
		// is over, and an immediate second D has no effect.
		Assert.InRange(Step(baer) / step, 1.9, 2.1);
		Do("wait 0.98");
		Assert.InRange(Step(baer) / step, 0.9, 1.1);
		Do("D");
		Assert.InRange(Step(baer) / step, 0.9, 1.1);
	}

	[Fact]
	public void GemScoresWhenSprintedThroughAndKillsOnTouch()
	{
		var baer = Load("Level 1");
		// 5 s of countdown and 1.8 s of running bring baer near the gem at x 20; sprinting through
		// it scores 1000 and destroys the gem instead of exploding.
		Do("wait 6.8");
		Do("D");
		Do("wait 1.1");
		Assert.Equal(1000, baer.GetComponent<Baerenskript>().getPunkte());
		Assert.Equal(1000, Scenes.highscore.currentHighscore);
		Assert.Equal(true, GameObject.Find("Diamant").GetComponent<Animator>().parameters["destroyed"]);
		Assert.NotEqual("Explosion", State(baer));

		baer = Load("Level 1");
		Do("wait 5.1");
		MoveTo(baer, 20.5f, 0);
		Do("wait 0.04");
		Assert.Equal("Explosion", State(baer));
	}

	[Theory]
	[InlineData("Level 1", "Level 2")]
	[InlineData("Level 2", "GameOver")]
	public void RunningIntoTheGemKills(string level, string next)
	{
		var baer = Load(level);
		Do("wait 8");
		Assert.Equal("Explosion", State(baer));
		// The range fits the front detector, spanning x+0.4 to x+1.2, reaching the gem's 19.5 to
		// 20.5 once x passes 18.3, before baer's own box would at 19.
		Assert.InRange(baer.transform.position.x, 18, 19);
		Assert.Equal(level, Application.loadedLevelName);
		Do("wait 3");
		Assert.Equal(next, Application.loadedLevelName);
		Assert.Equal(0, Scenes.highscore.currentHighscore);
	}

	[Fact]
	public void TentacleWallsAndFallsKill()
	{
		var baer = Load("Level 1");
		Do("wait 5.1");
		MoveTo(baer, 37, 0);
		Do("D");
		Do("wait 0.5");
		Assert.Equal("Explosion", State(baer));

		baer = Load("Level 1");
		// Tagged World, the gem acts as a wall, so sprinting into it kills instead of scoring.
		GameObject.Find("Diamant").tag = "World";
		Do("wait 6.8");
		Do("D");
		Do("wait 1");
		Assert.Equal("Explosion", State(baer));

		baer = Load("Level 1");
		Do("wait 5.1");
		MoveTo(baer, 0, -11);
		Do("wait 0.1");
		Assert.Equal("Explosion", State(baer));
	}

	[Theory]
	[InlineData(1500, 1000, 1500)]
	[InlineData(500, 1000, 1000)]
	public void GravestoneWinsAndKeepsTheBestScore(int current, int global, int best)
	{
		var baer = Load("Level 2");
		Scenes.highscore.currentHighscore = current;
		Scenes.highscore.globalHighscore = global;
		Do("wait 5.1");
		MoveTo(baer, 37, 0);
		Do("wait 1");
		Assert.Equal("rise", State(baer));
		// The global score becomes the larger of the two: 1500 against 1000 gives 1500, and 500
		// against 1000 keeps 1000.
		Assert.Equal(best, Scenes.highscore.globalHighscore);
		Do("wait 3");
		Assert.Equal("Win", Application.loadedLevelName);
		Do("wait 0.02");
		Assert.Equal("Idle", State(GameObject.Find("baer")));
		// The < after each number makes sure the whole number matched, so 1500 could not pass as
		// part of 15000.
		Assert.Contains("Deine Punkte: " + current + "<", GUI.labels[0].text);
		Assert.Contains("Highscore: " + best + "<", GUI.labels[1].text);
	}

	[Fact]
	public void ScreensShowPointsAndLeadOn()
	{
		Scenes.highscore.currentHighscore = 1200;
		Load("Level 2");
		Assert.Equal("<size=20>Punkte: 1200</size>", GUI.labels.Single().text);
		foreach (var (scene, caption, next) in new[] { ("Win", "Nochmal", "Level 1"), ("Win", "Menu", "Hauptmenu"), ("GameOver", "Nochmal", "Level 1"), ("GameOver", "Aufgeben", "Hauptmenu") })
		{
			Load(scene);
			Do("click " + caption);
			Assert.Equal(next, Application.loadedLevelName);
		}
	}

	[Fact]
	public void EscapeLeadsToTheMenuAndDeleteSwapsTheLevels()
	{
		foreach (var (scene, key, next) in new[] { ("Level 1", "Delete", "Level 2"), ("Level 2", "Delete", "Level 1"), ("GameOver", "Escape", "Hauptmenu") })
		{
			Load(scene);
			Do("wait 5.1");
			Do(key);
			Assert.Equal(next, Application.loadedLevelName);
		}
	}

	[Fact]
	public void CameraAndBackgroundFollow()
	{
		var baer = Load("Level 1");
		Do("wait 5.1");
		var kamera = GameObject.Find("Kamera").transform;
		Assert.Equal(baer.transform.position.x + 6, kamera.position.x, 4);
		Assert.Equal(kamera.position.x * 0.5, GameObject.Find("Hintergrund").transform.position.x, 4);
		foreach (var (y, kameraY) in new[] { (2f, 0f), (5f, 2f), (-5f, -2f) })
		{
			MoveTo(baer, baer.transform.position.x, y);
			Application.RunFrame();
			Assert.Equal(kameraY, kamera.position.y);
		}

		Transform kachel1 = GameObject.Find("Hintergrund 1").transform, kachel2 = GameObject.Find("Hintergrund 2").transform;
		Assert.Equal(20, kachel2.position.x);
		// The two-word name is joined by send; tile 1 ends at 40, one distance of 20 past tile 2.
		Do("send Hintergrund 1 OnBecameInvisible");
		Assert.Equal(40, kachel1.position.x);

		var ziel = new GameObject("Ziel");
		MoveTo(ziel, 10, 0);
		var folger = new GameObject("Folger").AddComponent<SmoothFollow>();
		folger.target = ziel.transform;
		folger.cameraOffset = new Vector3(0, 0, 10);
		Application.RunFrame();
		Assert.InRange(folger.transform.position.x, 0.1, 9.9);
		Do("wait 2");
		// After 2 s both x 10 and z -10 equal the target's position minus cameraOffset; one frame
		// in, it was still between start and target.
		Assert.Equal(10, folger.transform.position.x, 1);
		Assert.Equal(-10, folger.transform.position.z, 1);
	}

	[Fact]
	public void TriggerFollowsItsTargetAndHoldsWhatOverlaps()
	{
		var baer = Load("Level 1");
		Do("wait 5.1");
		var trigger = GameObject.Find("groundDetector").GetComponent<Trigger>();
		// The offset of -0.5 from baer's y 0 puts the detector across the ground's top, spanning
		// -0.6 to -0.4; lifting baer to 3 moves it to 2.5, clear of the ground.
		Assert.Equal(new[] { GameObject.Find("Boden") }, trigger.GetCollisions());
		Assert.Equal(baer.transform.position.x, trigger.transform.position.x);
		Assert.Equal(-0.5, trigger.transform.position.y);
		MoveTo(baer, baer.transform.position.x, 3);
		Do("wait 0.1");
		Assert.False(trigger.IsTriggered());
	}

	[Fact]
	public void PlayerControllerMovesJumpsAndBouncesBack()
	{
		Load("GameOver");
		var player = Scenes.Box("Spieler", 0, 0, 1, 1);
		var body = player.AddComponent<Rigidbody2D>();
		var controller = player.AddComponent<PlayerController>();
		controller.groundDetector = Scenes.Detector("unten", player, 0, -0.5f, 0.5f, 0.2f);
		controller.rightDetector = Scenes.Detector("vorne", player, 0.5f, 0, 0.2f, 0.5f);
		Scenes.Box("Boden", 0, -1, 100, 1);
		Input.axes["Horizontal"] = -1;
		Application.RunFrame();
		// One frame at axis -1 moves 0.06, that is 3 units a second at 0.02 s a frame, and
		// localScale.x -1 turns the player to the left.
		Assert.Equal(-0.06, player.transform.position.x, 4);
		Assert.Equal(-1, player.transform.localScale.x);

		Input.axes["Horizontal"] = 0;
		Input.buttons.Add("Jump");
		Do("wait 0.1");
		Assert.True(player.transform.position.y > 0);
		Assert.Equal(0, body.gravityScale);
		Do("wait 1");
		Assert.Equal(1, body.gravityScale);

		Input.buttons.Add("Jump");
		Application.RunFrame();
		MoveTo(player, 0, 0);
		Do("wait 0.1");
		Assert.Equal(0, player.transform.position.y);

		// The wall, spanning 0.5 to 1.5, overlaps the front detector at 0.4 to 0.6; it is moved
		// away after 0.1 s, so only the bounce is left.
		var wand = Scenes.Box("Wand", 1, 0, 1, 1);
		Input.axes["Horizontal"] = 1;
		Do("wait 0.1");
		MoveTo(wand, 100, 0);
		float x = player.transform.position.x;
		Do("wait 0.5");
		Assert.Equal(x, player.transform.position.x);
		Assert.Equal(new Vector2(-2000, 2000), body.velocity);
		Do("wait 1");
		Assert.True(player.transform.position.x > x);
	}

	[Fact]
	public void EditorGridsDrawTheirCubes()
	{
		Load("Level 1");
		var levelEditor = GameObject.Find("Editor").GetComponent<LevelEditor>();
		levelEditor.levelSize = new Vector2(3, 2);
		// 3 by 2 gives 6 grid cubes, and the cursor adds one, so 7, 6 and 1; the last case leaves
		// only the cursor, drawn white.
		foreach (var (grid, cursor, cubes) in new[] { (true, true, 7), (true, false, 6), (false, true, 1) })
		{
			levelEditor.showGrid = grid;
			levelEditor.showCursor = cursor;
			Gizmos.cubes.Clear();
			levelEditor.OnDrawGizmos();
			Assert.Equal(cubes, Gizmos.cubes.Count);
		}
		Assert.Equal(Color.white, Gizmos.cubes.Single().color);

		var editorScript = GameObject.Find("Editor").GetComponent<EditorScript>();
		levelEditor.showGrid = levelEditor.showCursor = false;
		editorScript.MapLaenge = 4;
		editorScript.MapHoehe = 3;
		editorScript.Rastergroesse = 2;
		editorScript.MausPosition = new Vector2(5, 7);
		Do("gizmos");
		Assert.Equal(13, Gizmos.cubes.Count);
		// 4 by 3 gives 12 cells plus the cursor; the 12th centre (6, 4, 0) equals the last cell's
		// column 3 and row 2 times Rastergroesse 2, and the cursor comes last.
		Assert.Equal(new Vector3(6, 4, 0), Gizmos.cubes[11].center);
		Assert.Equal((editorScript.RasterAuswahl, new Vector3(5, 7, 0)), (Gizmos.cubes[12].color, Gizmos.cubes[12].center));
	}

	[Fact]
	public void HighscoreAssetOutlastsSceneLoads()
	{
		Assert.Same(Scenes.highscore, AssetDatabase.LoadAssetAtPath<Highscore>("Assets/Highscore.asset"));
		Scenes.highscore.globalHighscore = 42;
		Load("Level 1");
		Load("Win");
		Assert.Same(Scenes.highscore, GameObject.Find("GUI").GetComponent<GUIScript>().highscore);
		Assert.Contains("Highscore: 42<", GUI.labels[1].text);
	}
}
