// The host's part, as the engine plays it: starts the game on homePage, runs frames, passes the
// user's clicks, keys and touches in, and prints what is on screen after each command.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	static bool loaded;
	const string Help = "commands: click NAME, touch NAME..., axis NAME VALUE, frames N, show NAME, quit";

	public static void Main(string[] args)
	{
		Scenes.passenger = args.Contains("passenger");
		Start("homePage");
		Console.WriteLine(Help);
		Print();
		for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";)
		{
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			try
			{
				Run(words);
			}
			catch (Exception e)
			{
				Console.WriteLine($"{e.GetType().Name}: {e.Message}");
			}
		}
	}

	static void Run(string[] words)
	{
		switch (words[0])
		{
			case "click":
				if (!Click(words[1])) Console.WriteLine(words[1] + " is not on screen");
				break;
			case "touch":
				Touch(words.Skip(1).ToArray());
				break;
			case "axis":
				Input.axes[words[1]] = float.Parse(words[2], CultureInfo.InvariantCulture);
				break;
			case "frames":
				Frames(int.Parse(words[1]));
				break;
			case "show":
				var o = Find(words[1]);
				Console.WriteLine(o == null ? words[1] + " is not in the scene" : $"{o.name} at {o.transform.position} heading {Heading(o):0}");
				return;
			default:
				Console.WriteLine(Help);
				return;
		}
		Print();
	}

	/// <summary>Starts the program's run afresh on a scene, and runs its first frame.</summary>
	public static void Start(string scene)
	{
		Time.timeScale = 1;
		Input.axes.Clear();
		Input.touches = new Touch[0];
		Application.platform = RuntimePlatform.WindowsPlayer;
		Engine.sceneLoader = () =>
		{
			Scenes.Build();
			loaded = true;
		};
		Engine.Load(scene);
		Frame();
	}

	/// <summary>One frame of 1/Application.targetFrameRate s where that is set, else 1/60 s. A scene
	/// that it loads shows after its own first frame, which follows at once.</summary>
	public static void Frame()
	{
		loaded = false;
		Engine.Frame(1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60));
		if (loaded) Frame();
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++) Frame();
	}

	public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

	/// <summary>The compass heading of the object's forward, in degrees: 0 along z, 90 along x.</summary>
	public static float Heading(GameObject o)
	{
		var forward = o.transform.rotation * new Vector3(0, 0, 1);
		return Mathf.Atan2(forward.x, forward.z) * Mathf.Rad2Deg;
	}

	/// <summary>Where the main camera shows the object, or null when it is not on screen.</summary>
	public static Vector3? ScreenPoint(GameObject o)
	{
		if (o == null || o.GetComponent(typeof(Camera)) != null || o.guiText != null || Camera.main is not Camera camera) return null;
		var p = camera.WorldToScreenPoint(o.transform.position);
		return p.z > 0 && p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height ? p : null;
	}

	/// <summary>One frame with the mouse down over the named object; false when it is not on screen.</summary>
	public static bool Click(string name)
	{
		if (ScreenPoint(Find(name)) is not Vector3 point) return false;
		Input.mousePosition = point;
		Input.mouseDown = true;
		Frame();
		return true;
	}

	/// <summary>Holds touches on the named objects, as on Android; none lifts them.</summary>
	public static void Touch(params string[] names)
	{
		Application.platform = RuntimePlatform.Android;
		Input.touches = names.Select(Find).Select(ScreenPoint).Where(p => p != null).Select(p => new Touch { position = new Vector2(p.Value.x, p.Value.y) }).ToArray();
	}

	public static void Print()
	{
		var shown = Engine.objects.Where(o => o.hideFlags == 0 && ScreenPoint(o) != null).ToList();
		Console.WriteLine($"[{Application.loadedLevelName}] on screen: " + string.Join(" ", shown.Select(o =>
			o.GetComponent(typeof(GUITexture)) is GUITexture g ? $"{o.name}({g.texture?.name})" : o.name)));
		var texts = shown.Select(o => o.GetComponent(typeof(TextMesh)) as TextMesh).Where(t => t != null).Select(t => t.text)
			.Concat(Engine.objects.Select(o => o.guiText).Where(t => t != null && InViewport(t.transform.position)).Select(t => t.text))
			.Where(t => t != "").Select(t => $"\"{t}\"")
			.Concat(GUI.labels.Select(l => $"\"{l.text}\" {l.style.normal.textColor}"));
		Console.WriteLine("  texts: " + string.Join(", ", texts));
		Console.WriteLine("  coins: " + PlayerPrefs.GetInt("myCoins"));
	}

	static bool InViewport(Vector3 p) => p.x >= 0 && p.x <= 1 && p.y >= 0 && p.y <= 1;
}
