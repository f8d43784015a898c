// Stands in for Unity's scenes and player: builds the game's five scenes on the stand-in in stubs/ and runs their frames on typed commands.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEditor;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// The one Highscore object, read back from the asset database in Setup; every scene's
	/// GUIScript and Baerenskript get this same instance, so scores outlive scene loads.
	/// </summary>
	public static Highscore highscore;

	public static void Main()
	{
		Setup();
		// LoadLevel only queues the name; EndFrame builds the scene at once, and one frame runs
		// Start and OnGUI, so the first status already lists the menu's buttons.
		Application.LoadLevel("Hauptmenu");
		Application.EndFrame();
		Application.RunFrame();
		Console.WriteLine(Status());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine(Do(line.Trim()) ? Status() : "unknown command: " + line);
			if (Application.quit)
			{
				Console.WriteLine("Application.Quit was called: the game ends.");
				return;
			}
		}
		Console.WriteLine("End of input: the game ends.");
	}

	public static void Setup()
	{
		ScriptableObjectUtility.CreateAsset<Highscore>();
		highscore = AssetDatabase.LoadAssetAtPath<Highscore>("Assets/Highscore.asset");
		// From here on, each EndFrame that finds a queued level clears the old objects and calls
		// Build with the level's name.
		Application.sceneBuilder = Build;
	}

	// Does one command and runs its frames; false when the command is unknown.
	public static bool Do(string command)
	{
		// The first word picks the command, and rest is the trimmed text after it, used as a
		// caption or a duration.
		string[] words = command.Split(' ');
		string rest = command.Substring(words[0].Length).Trim();
		switch (words[0])
		{
			case "W" or "D" or "Delete" or "Escape":
				// Keys go into the set that the next frame reads and clears at its end, so each
				// key is down for exactly one frame.
				Input.keys.Add(Enum.Parse<KeyCode>(words[0]));
				break;
			case "click" when GUI.buttons.Exists(b => b.text == rest):
				Rect r = GUI.buttons.Find(b => b.text == rest).rect;
				// Clicks the centre of the rect drawn in the last frame; for example, a button at
				// (10, 20, 100, 30) is clicked at (60, 35), and GUI.Button tests that point in the
				// next frame.
				GUI.click = new Vector2(r.x + r.width / 2, r.y + r.height / 2);
				break;
			// All words between the first and the last form the object name, so "send Hintergrund
			// 1 OnBecameInvisible" reaches "Hintergrund 1"; fewer than three words or no such
			// object make the command unknown.
			case "send" when words.Length > 2 && GameObject.Find(string.Join(' ', words[1..^1])) != null:
				GameObject.Find(string.Join(' ', words[1..^1])).SendMessage(words[^1]);
				break;
			case "wait" when float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
				// Runs seconds / 0.02 frames, rounded, so 0.18 gives 9 and 5.1 gives 255; under
				// 0.01 s no frame runs, and no extra frame follows.
				for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--)
					Application.RunFrame();
				return true;
			case "gizmos":
				Gizmos.cubes.Clear();
				foreach (var o in Application.objects)
					o.SendMessage("OnDrawGizmos");
				foreach (var g in Gizmos.cubes.GroupBy(c => c.color))
					Console.WriteLine($"{g.Count()} wire cubes in {g.Key}");
				return true;
			default:
				return false;
		}
		Application.RunFrame();
		return true;
	}

	public static string Status()
	{
		var s = new StringBuilder($"{Application.loadedLevelName}, {Time.time:0.00} s");
		var baer = GameObject.Find("baer");
		if (baer != null)
		{
			Vector3 p = baer.transform.position;
			s.Append($"; baer at ({p.x:0.00}, {p.y:0.00}), state {baer.GetComponent<Animator>().state}");
			if (baer.GetComponent<Rigidbody2D>() is Rigidbody2D body)
				s.Append($", velocity ({body.velocity.x:0.00}, {body.velocity.y:0.00})");
		}
		s.Append($"; Highscore current {highscore.currentHighscore}, global {highscore.globalHighscore}");
		foreach (var b in GUI.buttons)
			s.Append($"\n  button {b.text} at {b.rect}");
		foreach (var l in GUI.labels)
			s.Append($"\n  label {l.text}");
		return s.ToString();
	}

	// Wires each scene's objects as Unity's inspector would.
	public static void Build(string scene)
	{
		switch (scene)
		{
			case "Hauptmenu":
				Gui(GUIScript.MenuMode.Hauptmenu);
				new GameObject("StartButton").AddComponent<StartButton>();
				new GameObject("QuitButton").AddComponent<QuitButton>();
				break;
			case "Level 1" or "Level 2":
				var baer = Box("baer", 0, 0, 1, 1);
				baer.AddComponent<Animator>();
				baer.AddComponent<Rigidbody2D>();
				var zaehler = new GameObject("zaehler");
				zaehler.AddComponent<Animator>();
				var skript = baer.AddComponent<Baerenskript>();
				skript.highscore = highscore;
				skript.zaehler = zaehler;
				skript.groundDetector = Detector("groundDetector", baer, 0, -0.5f, 0.5f, 0.2f);
				skript.rightDetector = Detector("rightDetector", baer, 0.8f, 0, 0.8f, 0.5f);
				// Boxes are centred on their position: Boden's top is at -0.5, exactly baer's
				// bottom, so the strict overlap test keeps baer's own box off it, while
				// groundDetector, spanning -0.6 to -0.4, overlaps.
				Box("Boden", 20, -1, 100, 1).tag = "World";
				var diamant = Box("Diamant", 20, 0, 1, 1);
				diamant.AddComponent<Animator>();
				diamant.AddComponent<Diamant>();
				if (scene == "Level 1")
					Box("Tentakel", 40, 0, 1, 1).AddComponent<Tentakel>();
				else
					// Flat in the ground: baer's own box reaches it, its front detector passes above.
					Box("Grabstein", 40, -0.45f, 1, 0.1f).AddComponent<GrabsteinSkript>();
				var kamera = new GameObject("Kamera");
				kamera.AddComponent<FolgeKamera>().Folgeobjekt = baer;
				var hintergrund = new GameObject("Hintergrund").AddComponent<BGHalfSpeed>();
				hintergrund.kamera = kamera;
				hintergrund.scale = 0.5f;
				Hintergrund a = Tile("Hintergrund 1"), b = Tile("Hintergrund 2");
				a.next = b;
				b.next = a;
				a.first = true;
				Gui(GUIScript.MenuMode.Level).AddComponent<EscapeScript>();
				var editor = new GameObject("Editor");
				editor.AddComponent<LevelEditor>();
				editor.AddComponent<EditorScript>();
				break;
			case "GameOver":
				Gui(GUIScript.MenuMode.GameOver).AddComponent<EscapeScript>();
				break;
			case "Win":
				Gui(GUIScript.MenuMode.WinScreen).AddComponent<EscapeScript>();
				// Named baer so that Status and the tests find it like the level's bear, though it
				// has no Baerenskript or body.
				var sieger = new GameObject("baer");
				sieger.AddComponent<Animator>();
				sieger.AddComponent<BaerWin>();
				break;
		}
	}

	public static GameObject Box(string name, float x, float y, float width, float height)
	{
		var box = new GameObject(name);
		box.transform.position = new Vector3(x, y, 0);
		box.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
		return box;
	}

	public static Trigger Detector(string name, GameObject target, float x, float y, float width, float height)
	{
		// Placed at the target's position plus the offset, which is also stored on the Trigger;
		// for example, rightDetector on baer at (0, 0) starts at (0.8, 0).
		var detector = Box(name, target.transform.position.x + x, target.transform.position.y + y, width, height).AddComponent<Trigger>();
		detector.target = target;
		detector.offset_x = x;
		detector.offset_y = y;
		return detector;
	}

	static GameObject Gui(GUIScript.MenuMode mode)
	{
		var gui = new GameObject("GUI");
		var script = gui.AddComponent<GUIScript>();
		script.mode = mode;
		script.highscore = highscore;
		script.Score_x = 40;
		script.Score_y = 20;
		script.ScoreDistance = 10;
		return gui;
	}

	static Hintergrund Tile(string name)
	{
		var tile = new GameObject(name).AddComponent<Hintergrund>();
		tile.distance = 20;
		return tile;
	}
}
