/*
 * Drives the myFinalCity2 scene through Host, frame by frame and click by click, and asserts what
 * the player sees and keeps: cleared and failed screens, coins and unlocks in PlayerPrefs, taxi
 * pickups, touch steering, the minimap, the passenger round, pause, frame-rate readouts and
 * tweened movement. Each test sets PlayerPrefs or static flags before Host.Start, so the scene is
 * built from them, and a null screen point counts as off screen.
 */
using System;
using UnityEngine;
using Xunit;

public class CityTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this clears the prefs and static round flags
	/// that an earlier test may have left set.
	/// </summary>
	public CityTests()
	{
		PlayerPrefs.DeleteAll();
		Scenes.passenger = false;
		myCarScripts.gameMode = 1;
	}

	static bool OnScreen(string name) => Host.ScreenPoint(Host.Find(name)) != null;

	static Vector3 At(string name) => Host.Find(name).transform.position;

	static float Heading(string name) => Host.Heading(Host.Find(name));

	static void AssertNear(Vector3 expected, Vector3 actual) => Assert.True(Vector3.Distance(expected, actual) < 0.05f, $"{actual} is not {expected}");

	/// <summary>
	/// Stores the zero-based level before starting the scene, holds the throttle and steps until
	/// completion, plus one frame so the result screen is in place when the caller checks it.
	/// </summary>
	static void DriveThroughTheLevel(int level)
	{
		PlayerPrefs.SetInt("mySelectedLevel", level);
		Host.Start("myFinalCity2");
		Input.axes["Vertical"] = 1;
		for (int i = 0; i < 300 && !myCarScripts.isGameComplete; i++) Host.Frame();
		Host.Frame();
	}

	[Fact]
	public void DrivingThroughEveryTargetClearsTheLevelPaysOnceAndUnlocksTheNext()
	{
		DriveThroughTheLevel(0);
		Assert.True(OnScreen("levelCleared"));
		Host.Frames(5);
		// Five frames later the coins are still 500, so the payout is not repeated each frame;
		// clearing level 0 leaves 2 levels unlocked.
		Assert.Equal(500, PlayerPrefs.GetInt("myCoins"));
		Assert.Equal(2, PlayerPrefs.GetInt("myUnlockedLevels1"));
		Host.Click("nextLevelBtn");
		Assert.Equal(1, PlayerPrefs.GetInt("mySelectedLevel"));
		Assert.Equal(40, At("car").x);
		Assert.False(OnScreen("levelCleared"));

		// After level 23 the next button leads to homePage rather than to another level.
		DriveThroughTheLevel(23);
		Host.Click("nextLevelBtn");
		Assert.Equal("homePage", Application.loadedLevelName);
	}

	[Fact]
	public void LeavingTheRoadOrTouchingTheEnemyFailsTheLevelAndReplayReloadsIt()
	{
		Host.Start("myFinalCity2");
		var car = Host.Find("car").transform;
		car.position = new Vector3(20, 0.5f, 0);
		// Put off the road at x 20, the car is failed on the tenth frame and not before.
		Host.Frames(9);
		Assert.False(myCarScripts.isGameOver);
		Host.Frame();
		Assert.True(myCarScripts.isGameOver);
		Host.Frame();
		Assert.True(OnScreen("levelFailed"));
		Host.Click("replayLevelBtn");
		Assert.False(myCarScripts.isGameOver);
		Assert.Equal(0, At("car").x);

		Host.Find("car").transform.position = At("enemy");
		Host.Frame();
		Assert.True(myCarScripts.isGameOver);
	}

	[Fact]
	public void ATaxiPickupPaysAndDrawsTheNextSpotOnTheOtherMarker()
	{
		myCarScripts.gameMode = 2;
		Host.Start("myFinalCity2");
		Host.Frame();
		Host.Find("car").transform.position = At("myTarget1");
		Host.Frame();
		// Off the spot, so that a draw of the same spot again is not picked up at once.
		Host.Find("car").transform.position = new Vector3(0, 0, -100);
		Host.Frame();
		var taxi = (myCarScripts)Host.Find("car").GetComponent(typeof(myCarScripts));
		Assert.Equal("1 X 100 coins added", taxi.myNoticeText.text);
		Assert.Equal(100, PlayerPrefs.GetInt("myCoins"));
		// The used marker is lifted to y 5555, and the spot that myPassengerArr gives for
		// currentTarget lies where myTarget2 now is.
		Assert.Equal(5555, At("myTarget1").y);
		AssertNear(taxi.myPassengerArr[myCarScripts.currentTarget].position, At("myTarget2"));
	}

	[Fact]
	public void OnAndroidHoldingUpDrivesAndLeftTurnsTheCar()
	{
		Host.Start("myFinalCity2");
		Host.Touch("upBtn");
		Host.Frames(20);
		Assert.True(At("car").z > 1);
		Assert.Equal(0, Heading("car"), 3);
		Host.Touch("upBtn", "leftBtn");
		Host.Frames(10);
		Assert.True(Heading("car") < -3);
	}

	[Fact]
	public void TheMinimapFollowsTheCameraOnXAndZ()
	{
		Host.Start("myFinalCity2");
		Input.axes["Vertical"] = 1;
		Host.Frames(20);
		var camera = At("Main Camera");
		AssertNear(new Vector3(camera.x, 100, camera.z), At("minimap"));
	}

	[Fact]
	public void ThePassengerRoundAimsAtItsTargetAndFailsByItsOwnCountdown()
	{
		Scenes.passenger = true;
		Host.Start("myFinalCity2");
		Vector3 target = At("myTarget"), arrow = At("myArrow");
		// The arrow's heading equals the angle from it to myTarget, atan2 of the x and z offsets
		// in degrees, to one decimal.
		Assert.Equal(Mathf.Atan2(target.x - arrow.x, target.z - arrow.z) * Mathf.Rad2Deg, Heading("myArrow"), 1);
		Host.Frames(50);
		// The round's own countdown runs out between frame 50 and frame 60.
		Assert.False(OnScreen("levelFailed"));
		Host.Frames(10);
		Assert.True(OnScreen("levelFailed"));
		Host.Click("menuBtn2");
		Assert.Equal("levelSelectScene", Application.loadedLevelName);
	}

	[Fact]
	public void PauseFreezesTimeAndTweensUntilTheSecondClick()
	{
		Host.Start("myFinalCity2");
		Host.Frames(5);
		Host.Click("pauseBtn");
		Assert.Equal(0, Time.timeScale);
		var enemy = At("enemy");
		Host.Frames(10);
		// With timeScale 0 the enemy's tween stands still; after the second click it moves more
		// than a unit in ten frames.
		AssertNear(enemy, At("enemy"));
		Host.Click("pauseBtn");
		Host.Frames(10);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Vector3.Distance(enemy, At("enemy")) > 1);
	}

	[Fact]
	public void TheFpsReadoutsFollowTheFrameTime()
	{
		Host.Start("myFinalCity2");
		// Each step is a 0.2 s frame, so both readouts show 5 fps and 200 ms, and the label is
		// red.
		for (int i = 0; i < 100; i++) Engine.Frame(0.2f);
		Assert.Equal("5.0 fps (200.0 ms)", GUI.labels[0].text);
		Assert.Equal(new Color(1, 0, 0, 1), GUI.labels[0].style.normal.textColor);
		Assert.Equal("200.0ms 5.00FPS", Host.Find("FPS Display").guiText.text);
		for (int i = 0; i < 60; i++) Engine.Frame(0.05f);
		Assert.Equal(new Color(1, 0.92f, 0.016f, 1), GUI.labels[0].style.normal.textColor);
		Host.Click("pauseBtn");
		Host.Frame();
		Assert.Equal(0, GUI.labels[0].style.normal.textColor.a);
	}

	[Fact]
	public void TheEnemyPatrolsItsSplineFacingAlongItAndStartsOver()
	{
		Host.Start("myFinalCity2");
		// A third of the 14 s pass reaches the second of its four evenly spaced points.
		Host.Frames(140);
		AssertNear(new Vector3(-60, 0.5f, 40), At("enemy"));
		// With 140 frames a third of the pass, a full pass is 420 frames: 210 frames on, the enemy
		// is on its last leg, and 210 more bring it back.
		Host.Frames(210);
		Assert.True(Vector3.Distance(new Vector3(-60, 0.5f, 40), At("enemy")) > 10);
		// Halfway down its last leg it faces south, along its way.
		Assert.InRange(Math.Abs(Heading("enemy")), 170, 180);
		Host.Frames(210);
		AssertNear(new Vector3(-60, 0.5f, 40), At("enemy"));
	}

	[Fact]
	public void ThePathTweenTakesTheCylinderToEachCubeFacingItsWayUntilDestroyed()
	{
		Host.Start("myFinalCity2");
		Host.Frames(120);
		AssertNear(At("cube1"), At("cylinder"));
		Assert.Equal(0, Heading("cylinder"), 1);
		Host.Frames(120);
		AssertNear(At("cube2"), At("cylinder"));
		Assert.Equal(90, Heading("cylinder"), 1);
		// Once canDestroyTweens is 1, the cylinder stops within 30 frames and stays put for the
		// next 30.
		PlayerPrefs.SetInt("canDestroyTweens", 1);
		Host.Frames(30);
		var stopped = At("cylinder");
		Host.Frames(30);
		AssertNear(stopped, At("cylinder"));
	}
}
