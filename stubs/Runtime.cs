// Stand-in for the Unity engine, which is not on these machines: input, time, screen, GUI buttons,
// levels and the frame, with the few members a host sets and reads to drive the scripts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Input
	{
		static HashSet<string> held = new HashSet<string>();

		static HashSet<string> down = new HashSet<string>();

		// Set by the host: a click at a screen point (x, y from the top left) for the next frame.
		public static Vector3? click;

		// Set by the host: the keys held from the next frame on; those not held before count as
		// pressed in that frame only.
		public static void SetKeys(params string[] keys)
		{
			down = new HashSet<string>(keys.Where(k => !held.Contains(k)));
			held = new HashSet<string>(keys);
		}

		internal static void EndFrame()
		{
			down.Clear();
			click = null;
		}

		public static float GetAxis(string axis)
		{
			string plus = axis == "Horizontal" ? "d" : "w", minus = axis == "Horizontal" ? "a" : "s";
			return (held.Contains(plus) ? 1 : 0) - (held.Contains(minus) ? 1 : 0);
		}

		public static bool GetKey(string key)
		{
			return held.Contains(key);
		}

		public static bool GetKeyDown(string key)
		{
			return down.Contains(key);
		}
	}

	public static class Time
	{
		public static float deltaTime = 0.02f;
	}

	public static class Screen
	{
		public static int width = 800;

		public static int height = 600;
	}

	public class GUISkin
	{
	}

	public static class GUI
	{
		public static GUISkin skin;

		// The buttons drawn in the last frame.
		public static List<(string text, Rect rect)> buttons = new List<(string text, Rect rect)>();

		public static bool Button(Rect rect, string text)
		{
			buttons.Add((text, rect));
			return Input.click is Vector3 c && c.x >= rect.x && c.x < rect.x + rect.width
				&& c.y >= rect.y && c.y < rect.y + rect.height;
		}
	}

	public static class Application
	{
		// Set by the host: builds each level into the scene, by name.
		public static Dictionary<string, Action> levels = new Dictionary<string, Action>();

		public static string loadedLevelName;

		public static bool hasQuit;

		static string requested;

		public static void LoadLevel(string name)
		{
			requested = name;
		}

		public static void Quit()
		{
			hasQuit = true;
		}

		internal static void EndFrame()
		{
			string level = requested;
			requested = null;
			if (level != null)
			{
				Scene.Load(level);
			}
		}
	}

	public static class Scene
	{
		public static List<GameObject> objects = new List<GameObject>();

		// Replaces the scene by the level the host registered under that name.
		public static void Load(string level)
		{
			objects.Clear();
			Application.loadedLevelName = level;
			Application.levels[level]();
		}

		// Start on new scripts, then Update on every script, then the bodies' collisions, then
		// OnGUI; a level asked for is loaded at the end.
		public static void Frame()
		{
			MonoBehaviour[] scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
			Dictionary<Rigidbody, Vector3> bodies = objects.SelectMany(o => o.components.OfType<Rigidbody>()).ToDictionary(b => b, b => b.transform.position);
			foreach (MonoBehaviour script in scripts.Where(s => !s.started))
			{
				script.started = true;
				script.Receive("Start", null);
			}
			foreach (MonoBehaviour script in scripts)
			{
				script.Receive("Update", null);
			}
			foreach (var (body, before) in bodies.Where(b => objects.Contains(b.Key.gameObject)))
			{
				body.Step(before);
			}
			GUI.buttons.Clear();
			foreach (MonoBehaviour script in scripts)
			{
				script.Receive("OnGUI", null);
			}
			Input.EndFrame();
			Application.EndFrame();
		}
	}
}
