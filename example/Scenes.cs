// The game's scenes, built in code as the host loads them: each script on an object, with the
// objects and values its fields name.
using System;
using System.Linq;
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
			case "myFinalCity2": City(); break;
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
		for (int i = 1; i <= 17; i++) Set(script, "myCar" + i, Obj("myCar" + i, V(-1000, 0, -1000)));
	}

	static GameObject Trigger(GameObject o, string tag)
	{
		o.collider.isTrigger = true;
		o.tag = tag;
		return o;
	}

	/// <summary>Screen text, placed in viewport units.</summary>
	static GUIText GuiText(string name, Vector3 viewportPosition) => Obj(name, viewportPosition).AddComponent<GUIText>();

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

	/// <summary>
	/// The city: 24 lanes of road 40 apart along x, from z -10 to 70, joined by a cross road at z 70.
	/// Level i starts on lane i facing up it, with targets 15, 30 and 45 ahead, and a taxi passenger
	/// waits at 40. The car carries the main camera, which looks down on it and carries the HUD. The
	/// enemy and the path-tween cylinder patrol west of the lanes, off the road.
	/// </summary>
	static void City()
	{
		for (int i = 0; i < 24; i++) Trigger(Box("road" + (i + 1), V(40 * i, 0, 30), V(10, 2, 80)), "road");
		Trigger(Box("crossRoad", V(460, 0, 70), V(930, 2, 10)), "road");
		var car = Box("car", V(0, 0.5f, 0), V(2, 1, 4));
		car.AddComponent<carcollide>();
		MonoBehaviour drive = passenger ? car.AddComponent<myPassengerScript>() : car.AddComponent<myCarScripts>();
		var camera = MainCamera(V(0, 30, 0), Quaternion.Euler(90, 0, 0), 10, car.transform);
		camera.AddComponent<FPSDisplay>();
		camera.AddComponent<ShowFps>();
		var minimap = Obj("minimap", V(0, 100, 0));
		minimap.AddComponent<Camera>();
		minimap.AddComponent<miniMapScript>().mainCamera = camera.transform;

		var button = V(2, 2, 2);
		foreach (var (name, x, y) in new[] { ("upBtn", 12f, -3f), ("downBtn", 12f, -7f), ("leftBtn", -13f, -7f), ("rightBtn", -9f, -7f) })
		{
			Set(drive, name, Box(name, V(x, y, 5), button, camera.transform));
		}
		// The panels wait off to the side until the script brings them to local x 0.
		foreach (var (name, text, menu, other) in new[] { ("levelCleared", "Level Cleared", "menuBtn1", "nextLevelBtn"), ("levelFailed", "Level Failed", "menuBtn2", "replayLevelBtn") })
		{
			var panel = Text(Obj(name, V(100, 0, 5), camera.transform), text);
			Set(drive, name, panel);
			Set(drive, menu, Box(menu, V(-3, -3, 0), button, panel.transform));
			Set(drive, other, Box(other, V(3, -3, 0), button, panel.transform));
		}
		var pause = Box("pauseBtn", V(13, 8, 5), button, camera.transform).AddComponent<PauseUnpause>();
		pause.targetGui = pause.gameObject.AddComponent<GUITexture>();
		pause.pauseTex = new Texture2D { name = "pauseTex" };
		pause.unpauseTex = new Texture2D { name = "unpauseTex" };
		Set(drive, "myArrow", Obj("myArrow", V(0, 5.5f, 0)));
		Set(drive, "myNoticeText", GuiText("myNoticeText", V(0.5f, 2, 0)));
		var marker = V(4, 2, 4);
		Set(drive, "myTarget", Trigger(Box("myTarget", V(0, 5555, 0), marker), "target"));

		var enemy = Trigger(Box("enemy", V(-60, 0.5f, 0), V(2, 1, 2)), "enemy");
		enemy.AddComponent<myDownMovEnemyScript>().myString = "-60,0.5,0;-60,0.5,40;-100,0.5,40;-100,0.5,0";
		var cylinder = Trigger(Box("cylinder", V(-200, 0.5f, 0), V(2, 1, 2)), "enemy");
		var pathTween = cylinder.AddComponent<myPathTween>();
		pathTween.myCylinder = cylinder.transform;
		pathTween.cubes = new[] { V(-200, 0.5f, 20), V(-180, 0.5f, 20), V(-180, 0.5f, 0) }.Select((p, i) => Obj("cube" + (i + 1), p).transform).ToArray();

		if (drive is myPassengerScript ride)
		{
			ride.mission1Target = ride.myTransform = Enumerable.Range(0, 48).Select(k => Obj("spot" + (k + 1), V(40 * (k % 24), 0.5f, k < 24 ? 20 : 50)).transform).ToArray();
			return;
		}
		var story = (myCarScripts)drive;
		story.myTargerCar = car;
		Cars(story);
		story.topSpeedArr = new float[] { 200, 210, 220, 230, 240, 250, 260, 270, 280, 290, 300, 310, 320, 330, 340, 350, 360 };
		story.handlingdArr = new float[] { 50, 55, 60, 65, 70, 75, 80, 85, 90, 95, 100, 105, 110, 120, 130, 140, 150 };
		story.accelerationArr = new float[] { 100, 70, 90, 110, 120, 125, 130, 145, 150, 155, 160, 165, 170, 175, 180, 190, 200 };
		story.myCoinsText = GuiText("myCoinsText", V(0.05f, 0.95f, 0));
		story.myTarget1 = Trigger(Box("myTarget1", V(0, 5555, 0), marker), "target");
		story.myTarget2 = Trigger(Box("myTarget2", V(0, 5555, 0), marker), "target");
		for (int i = 0; i < 24; i++)
		{
			Set(story, $"mission{i + 1}InitPos", Obj($"level{i + 1}Start", V(40 * i, 0, 0)).transform);
			Set(story, $"mission{i + 1}Target", new[] { 1, 2, 3 }.Select(k => Obj($"level{i + 1}Target{k}", V(40 * i, 0.5f, 15 * k)).transform).ToArray());
		}
		story.myPassengerArr = Enumerable.Range(0, 24).Select(i => Obj("passenger" + (i + 1), V(40 * i, 0.5f, 40)).transform).ToArray();
	}
}
