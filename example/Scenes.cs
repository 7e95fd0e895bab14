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
			case "levelSelectScene": LevelSelect(); break;
			case "carSelectScene": Garage(); break;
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

	static void Set(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);

	/// <summary>The 17 car prefabs myCar1 to myCar17, plain objects waiting off screen.</summary>
	static void Cars(object script)
	{
		for (int i = 1; i <= 17; i++) Set(script, "myCar" + i, Obj("myCar" + i, V(0, -1000, 0)));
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

	/// <summary>24 level buttons in rows of six; levelSelectScreen moves the locked ones away.</summary>
	static void LevelSelect()
	{
		var screen = MainCamera(V(0, 1, -10), Quaternion.identity, 4).AddComponent<levelSelectScreen>();
		screen.myBtns = new GameObject[24];
		for (int i = 0; i < 24; i++) screen.myBtns[i] = Box("level" + (i + 1), V(-5 + 2 * (i % 6), 4 - 1.5f * (i / 6), 0), V(1.5f, 1, 0.2f));
		screen.loadingText = Text(Obj("loadingText", V(0, 1111, -1)), "Loading...");
	}

	/// <summary>The garage, at the heights carSelect moves things between: the stand at 3, sinking
	/// out of view below -8; the arrows at 4.15; Select or Buy at 7.47; the confirm panel at 10.4 when
	/// open, 1000.4 when closed.</summary>
	static void Garage()
	{
		var garage = MainCamera(V(0, 4.5f, -10), Quaternion.identity, 7).AddComponent<carSelect>();
		garage.myCylinder = Obj("myCylinder", V(0, 3, 0));
		Cars(garage);
		var button = V(2.5f, 1, 0.2f);
		garage.nextBtn = Box("nextBtn", V(6, 4.148887f, 0), button);
		garage.prevBtn = Box("prevBtn", V(-6, 4.148887f, 0), button);
		garage.menuBtn = Box("menuBtn", V(-8, 10, 0), button);
		garage.selectBtn = Box("selectBtn", V(0, 7.467359f, 0), button);
		garage.buyBtn = Box("buyBtn", V(0, 1111, 0), button);
		garage.topSpeed = Text(Obj("topSpeed", V(8, 10, 0)), "");
		garage.handling = Text(Obj("handling", V(8, 9, 0)), "");
		garage.acceleration = Text(Obj("acceleration", V(8, 8, 0)), "");
		garage.price = Text(Obj("price", V(8, 7, 0)), "");
		garage.myCoinsText = Text(Obj("myCoinsText", V(-8, 0, 0)), "");
		var panel = (garage.myGarage = Obj("myGarage", V(0, 1000.4f, -1))).transform;
		garage.myConfirmText = Text(Obj("myConfirmText", V(0, 0.6f, 0), panel), "");
		garage.yesBtn = Box("yesBtn", V(-2, -0.8f, 0), button, panel);
		garage.noBtn = Box("noBtn", V(2, -0.8f, 0), button, panel);
	}
}
