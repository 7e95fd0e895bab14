// The game's scenes, built in code as the host loads them: each script on an object, with the
// objects and values its fields name.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>Builds myFinalCity2 with myPassengerScript driving instead of myCarScripts.</summary>
	public static bool passenger;

	public static void Build()
	{
		switch (Application.loadedLevelName)
		{
			case "homePage": HomePage(); break;
			default: Console.WriteLine($"scene {Application.loadedLevelName} is not built here"); break;
		}
	}

	static Vector3 V(float x, float y, float z) => new Vector3(x, y, z);

	static GameObject Obj(string name, Vector3 localPosition, Transform parent = null)
	{
		var o = new GameObject(name);
		o.transform.parent = parent;
		o.transform.localPosition = localPosition;
		return o;
	}

	/// <summary>An object with a box collider, which a click or a trigger can find.</summary>
	static GameObject Box(string name, Vector3 localPosition, Vector3 size, Transform parent = null)
	{
		var o = Obj(name, localPosition, parent);
		o.AddComponent<Collider>().size = size;
		return o;
	}

	static GameObject Text(GameObject o, string text)
	{
		o.AddComponent<TextMesh>().text = text;
		return o;
	}

	static GameObject MainCamera(Vector3 localPosition, Quaternion localRotation, float size, Transform parent = null)
	{
		var o = Obj("Main Camera", localPosition, parent);
		o.tag = "MainCamera";
		o.transform.localRotation = localRotation;
		o.AddComponent<Camera>().orthographicSize = size;
		return o;
	}

	/// <summary>The menu, seen from the front; the notice and the loading text wait off screen.</summary>
	static void HomePage()
	{
		var home = MainCamera(V(0, 1.6f, -10), Quaternion.identity, 3).AddComponent<homeScript>();
		var button = V(3, 0.8f, 0.2f);
		home.storyBtn = Box("storyBtn", V(0, 3.289838f, 0), button);
		home.taxiBtn = Box("taxiBtn", V(0, 2.200459f, 0), button);
		home.mafiaBtn = Box("mafiaBtn", V(0, 1.017432f, 0), button);
		home.carBtn = Box("carBtn", V(0, -0.07622242f, 0), button);
		home.rateBtn = Box("rateBtn", V(3.5f, -0.8f, 0), V(1.5f, 0.8f, 0.2f));
		home.mafiaComing = Text(Box("mafiaComing", V(0, 1111, -1), V(4, 3, 0.2f)), "Mafia mode is coming soon");
		home.loadingText = Text(Obj("loadingText", V(0, 1111, -2)), "Loading...");
	}
}
