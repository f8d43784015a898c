// Stand-in for the Unity engine, not Unity: scenes, the frame loop, triggers, input, GUI, gizmos and the asset database.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName = "";
		// Set by Quit, read by the host.
		public static bool quit;
		// Set by the host: makes the objects of the scene with that name.
		public static Action<string> sceneBuilder;
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
		static HashSet<(BoxCollider2D, BoxCollider2D)> overlapping = new HashSet<(BoxCollider2D, BoxCollider2D)>();
		static string levelToLoad;
		static int frames;

		public static void LoadLevel(string name) => levelToLoad = name;

		public static void Quit() => quit = true;

		// One frame of 0.02 s of game time.
		public static void RunFrame()
		{
			Time.time = ++frames * Time.deltaTime;
			var behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var b in behaviours.Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Start");
			}
			Send(behaviours, "FixedUpdate");
			Triggers();
			Send(behaviours, "Update");
			foreach (var i in invokes.Where(i => i.time <= Time.time + 0.001f).ToList())
			{
				invokes.Remove(i);
				Call(i.target, i.method);
			}
			Send(behaviours, "LateUpdate");
			GUI.buttons.Clear();
			GUI.labels.Clear();
			Send(behaviours, "OnGUI");
			GUI.click = null;
			Input.keys.Clear();
			Input.buttons.Clear();
			EndFrame();
		}

		// Loads the level asked for during the frame.
		public static void EndFrame()
		{
			if (levelToLoad == null)
				return;
			objects.Clear();
			invokes.Clear();
			overlapping.Clear();
			GUI.buttons.Clear();
			GUI.labels.Clear();
			loadedLevelName = levelToLoad;
			levelToLoad = null;
			sceneBuilder(loadedLevelName);
		}

		static void Triggers()
		{
			var boxes = objects.Select(o => o.GetComponent<BoxCollider2D>()).Where(c => c != null).ToList();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider2D a = boxes[i], b = boxes[j];
					Vector3 pa = a.transform.position, pb = b.transform.position;
					bool now = Math.Abs(pa.x - pb.x) * 2 < a.size.x + b.size.x && Math.Abs(pa.y - pb.y) * 2 < a.size.y + b.size.y;
					if (now == overlapping.Contains((a, b)))
						continue;
					string message = now ? "OnTriggerEnter2D" : "OnTriggerExit2D";
					if (now)
						overlapping.Add((a, b));
					else
						overlapping.Remove((a, b));
					a.gameObject.SendMessage(message, b);
					b.gameObject.SendMessage(message, a);
				}
		}

		static void Send(List<MonoBehaviour> behaviours, string methodName)
		{
			foreach (var b in behaviours)
				Call(b, methodName);
		}

		// Calls a message by name, public or private, with its parameter where it takes one.
		internal static void Call(Component target, string methodName, object value = null)
		{
			var m = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(target, m.GetParameters().Length == 1 ? new[] { value } : null);
		}
	}

	public static class Time
	{
		public static float time, deltaTime = 0.02f, smoothDeltaTime = 0.02f;
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public enum KeyCode { W, D, Delete, Escape }

	// The host sets what is down for the next frame.
	public static class Input
	{
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static HashSet<string> buttons = new HashSet<string>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
		public static bool GetButtonDown(string buttonName) => buttons.Contains(buttonName);
		public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);
	}

	// Keeps what was drawn in the last frame; the host sets click for the next one.
	public static class GUI
	{
		public static Vector2? click;
		public static List<(string text, Rect rect)> buttons = new List<(string, Rect)>(), labels = new List<(string, Rect)>();

		public static bool Button(Rect position, string text)
		{
			buttons.Add((text, position));
			return click is Vector2 c && c.x >= position.x && c.x < position.x + position.width && c.y >= position.y && c.y < position.y + position.height;
		}

		public static void Label(Rect position, string text) => labels.Add((text, position));
	}

	// Keeps each wire cube with its colour; the host clears them before it asks for gizmos.
	public static class Gizmos
	{
		public static Color color = Color.white;
		public static List<(Color color, Vector3 center, Vector3 size)> cubes = new List<(Color, Vector3, Vector3)>();

		public static void DrawWireCube(Vector3 center, Vector3 size) => cubes.Add((color, center, size));
	}
}

namespace UnityEditor
{
	using UnityEngine;

	// Keeps assets in memory under their paths.
	public static class AssetDatabase
	{
		static Dictionary<string, ScriptableObject> assets = new Dictionary<string, ScriptableObject>();

		public static void CreateAsset(ScriptableObject asset, string path) => assets[path] = asset;
		public static T LoadAssetAtPath<T>(string assetPath) where T : ScriptableObject => assets.GetValueOrDefault(assetPath) as T;
	}
}
