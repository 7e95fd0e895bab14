/*
 * Exercises the level select and car select scenes through Host clicks and frames, checking what
 * they save in PlayerPrefs, the scene they load and the TextMesh stats. PlayerPrefs are cleared
 * before each test, so a test starts with no coins, unlocks or chosen car unless it sets them.
 */
using UnityEngine;
using Xunit;

public class MenuScreenTests
{
	public MenuScreenTests() => PlayerPrefs.DeleteAll();

	static string Text(string name) => ((TextMesh)Host.Find(name).GetComponent(typeof(TextMesh))).text;

	static carSelect Garage() => (carSelect)Host.Find("Main Camera").GetComponent(typeof(carSelect));

	[Fact]
	public void LevelSelectOffersTheUnlockedLevelsAndStoresTheZeroBasedOne()
	{
		PlayerPrefs.SetInt("myUnlockedLevels1", 3);
		Host.Start("levelSelectScene");
		Assert.Equal(1f, GUI.matrix.m00);
		Assert.Equal(1f, GUI.matrix.m11);
		// With 3 levels unlocked, clicking level4 returns false and the scene stays; level3 stores
		// 2, its zero-based index, and sets gameMode back to 1.
		Assert.False(Host.Click("level4"));
		Assert.Equal("levelSelectScene", Application.loadedLevelName);
		myCarScripts.gameMode = 2;
		Host.Click("level3");
		Assert.Equal(2, PlayerPrefs.GetInt("mySelectedLevel"));
		Assert.Equal(1, myCarScripts.gameMode);
		Assert.Equal("myFinalCity2", Application.loadedLevelName);
	}

	[Fact]
	public void NextAndPreviousWrapWithTheStatsAndTheStandSwapsTheModel()
	{
		PlayerPrefs.SetInt("myCarIndex", 16);
		Host.Start("carSelectScene");
		var shown = Garage().myCarObject;
		// From index 16, next wraps to 0 and prev wraps back to 16.
		Host.Click("nextBtn");
		Assert.Equal(0, Garage().myCarIndex);
		Assert.Equal("TopSpeed : 200", Text("topSpeed"));
		Assert.Equal("Handling : 50%", Text("handling"));
		// After 40 frames the cylinder is off screen and the old model still exists; by 62 it is
		// destroyed and a myCar1 clone is shown.
		Host.Frames(40);
		Assert.Null(Host.ScreenPoint(Host.Find("myCylinder")));
		Assert.True(shown);
		Host.Frames(22);
		Assert.False(shown);
		Assert.Equal("myCar1(Clone)", Garage().myCarObject.name);
		Host.Click("prevBtn");
		Assert.Equal(16, Garage().myCarIndex);
		Assert.Equal("Acceleration : 200", Text("acceleration"));
	}

	[Fact]
	public void BuyingNeedsTheCoinsThenTheCarCanBeSelected()
	{
		Host.Start("carSelectScene");
		Host.Click("nextBtn");
		Host.Frame();
		Host.Click("buyBtn");
		Assert.Null(Host.ScreenPoint(Host.Find("nextBtn")));
		Assert.Equal("Are You Sure?", Text("myConfirmText"));
		Host.Click("yesBtn");
		Assert.Equal("Not Enough Coins", Text("myConfirmText"));
		Assert.Equal(0, PlayerPrefs.GetInt("mySelectedCar1"));
		Host.Click("noBtn");
		Assert.Null(Host.ScreenPoint(Host.Find("yesBtn")));
		Assert.NotNull(Host.ScreenPoint(Host.Find("nextBtn")));
		PlayerPrefs.SetInt("myCoins", 5200);
		Host.Click("buyBtn");
		Host.Click("yesBtn");
		Assert.Equal(1, PlayerPrefs.GetInt("mySelectedCar1"));
		// 5200 coins less the price leaves 200, so the car costs 5000; once it is owned, its buy
		// button takes no click.
		Assert.Equal(200, PlayerPrefs.GetInt("myCoins"));
		Host.Frame();
		Assert.False(Host.Click("buyBtn"));
		Host.Click("selectBtn");
		Assert.Equal(1, PlayerPrefs.GetInt("myCarIndex"));
		Assert.Equal("homePage", Application.loadedLevelName);
	}
}
