// Stand-in for the engine's (UnityEngine's) player loop and its services: one frame at the host's
// call, time, input set by the host, screen, level loading, PlayerPrefs kept in memory, the console
// and GUI labels kept for the host to print.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		/// <summary>The host's scene builder; Application.loadedLevelName names the scene.</summary>
		public static Action sceneLoader;

		/// <summary>
		/// One frame: new scripts get Main and Awake, then Start; a click goes to the nearest object
		/// under the mouse; Update; trigger messages; OnGUI; then what was destroyed goes, and a
		/// pending level is loaded.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.realtimeSinceStartup += seconds;
			Time.deltaTime = seconds * Time.timeScale;
			var fresh = Behaviours().Where(b => !b.started).ToList();
			foreach (var b in fresh)
			{
				b.started = true;
				Call(b, "Main");
				Call(b, "Awake");
			}
			fresh.ForEach(b => Call(b, "Start"));
			if (Input.mouseDown && Camera.main is Camera camera)
			{
				var ray = camera.ScreenPointToRay(Input.mousePosition);
				GameObject nearest = null;
				float best = float.MaxValue;
				foreach (var o in objects.Where(o => o.collider != null))
				{
					if (o.collider.Raycast(ray, out var hit, best)) { best = hit.distance; nearest = o; }
				}
				if (nearest) Send(nearest, "OnMouseDown");
			}
			Behaviours().ForEach(b => Call(b, "Update"));
			Triggers();
			GUI.labels.Clear();
			Behaviours().ForEach(b => Call(b, "OnGUI"));
			Input.mouseDown = false;
			doomed.ToList().ForEach(Kill);
			doomed.Clear();
			if (Application.pending != null) Load(Application.pending);
		}

		/// <summary>Destroys every object, then has the host build the named scene.</summary>
		public static void Load(string name)
		{
			Application.pending = null;
			objects.ToList().ForEach(Kill);
			touching.Clear();
			Application.loadedLevelName = name;
			sceneLoader();
		}

		internal static void Kill(GameObject o)
		{
			if (!o) return;
			o.components.OfType<MonoBehaviour>().ToList().ForEach(b => Call(b, "OnDisable"));
			o.destroyed = true;
			o.components.ForEach(c => c.destroyed = true);
			objects.Remove(o);
		}

		static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static void Send(GameObject o, string message, params object[] args) =>
			o.components.OfType<MonoBehaviour>().ToList().ForEach(b => Call(b, message, args));

		/// <summary>Calls the script's own method of that name, if it has one and is still alive.</summary>
		static void Call(MonoBehaviour b, string message, params object[] args)
		{
			if (!b || (!b.started && message != "OnDisable")) return;
			for (var type = b.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
			{
				var method = type.GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (method != null)
				{
					method.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
					return;
				}
			}
		}

		/// <summary>Where a trigger overlaps another collider, both get OnTriggerEnter on the first
		/// frame of it and OnTriggerStay on every frame of it.</summary>
		static void Triggers()
		{
			var colliders = objects.Select(o => o.collider).Where(c => c != null).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (!(a.isTrigger || b.isTrigger) || !a.Overlaps(b)) continue;
					now.Add((a, b));
					var messages = touching.Contains((a, b)) ? new[] { "OnTriggerStay" } : new[] { "OnTriggerEnter", "OnTriggerStay" };
					foreach (var message in messages)
					{
						Send(a.gameObject, message, b);
						Send(b.gameObject, message, a);
					}
				}
			}
			touching = now;
		}
	}

	public static class Time
	{
		public static float deltaTime, realtimeSinceStartup, timeScale = 1;
	}

	/// <summary>Set by the host: the mouse is down for one frame; axes and touches hold until changed.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseDown;
		public static Touch[] touches = new Touch[0];
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static int touchCount => touches.Length;

		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;

		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Screen
	{
		public static int width = 960, height = 640;
	}

	public enum RuntimePlatform { WindowsPlayer, IPhonePlayer, Android }

	public static class Application
	{
		public static int targetFrameRate;
		public static RuntimePlatform platform;
		public static string loadedLevelName;
		internal static string pending;

		/// <summary>Loads the scene at the end of the frame.</summary>
		public static void LoadLevel(string name) => pending = name;

		public static void OpenURL(string url) => Console.WriteLine("opens " + url);
	}

	/// <summary>Ints kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;

		public static void SetInt(string key, int value) => ints[key] = value;

		public static void Save()
		{
			// Nothing to write: the values live in memory for the run, and SetInt has stored them.
		}

		public static void DeleteAll() => ints.Clear();
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	/// <summary>Labels drawn in the last frame's OnGUI, kept for the host to print.</summary>
	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static readonly List<(string text, GUIStyle style)> labels = new List<(string, GUIStyle)>();

		public static void Label(Rect position, string text, GUIStyle style) => labels.Add((text, style));
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public enum TextAnchor { UpperLeft }
}
