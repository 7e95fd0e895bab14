using UnityEngine;
using Xunit;

// The engine and PlayerPrefs are one per run, as in the game: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HomeTests
{
	public HomeTests() => PlayerPrefs.DeleteAll();

	[Fact]
	public void StoryPicksTheLevelRouteAndOpensLevelSelect()
	{
		Host.Start("homePage");
		myCarScripts.gameMode = 2;
		Assert.True(Host.Click("storyBtn"));
		Assert.Equal(1, myCarScripts.gameMode);
		Assert.Equal("levelSelectScene", Application.loadedLevelName);
	}

	[Fact]
	public void TheClickThatClosesTheMafiaNoticePressesNoButtonItUncovers()
	{
		Host.Start("homePage");
		Host.Click("mafiaBtn");
		Assert.NotNull(Host.ScreenPoint(Host.Find("mafiaComing")));
		Assert.Null(Host.ScreenPoint(Host.Find("storyBtn")));
		// The notice lies over where the mafia button comes back, so this click falls on both.
		Host.Click("mafiaComing");
		Assert.Null(Host.ScreenPoint(Host.Find("mafiaComing")));
		Assert.Equal("homePage", Application.loadedLevelName);
		Host.Click("mafiaBtn");
		Assert.NotNull(Host.ScreenPoint(Host.Find("mafiaComing")));
	}

	[Fact]
	public void RatePaysOnceAndIsHiddenOnTheNextLoad()
	{
		Host.Start("homePage");
		Host.Click("rateBtn");
		Host.Click("rateBtn");
		Assert.Equal(500, PlayerPrefs.GetInt("myCoins"));
		Host.Start("homePage");
		Assert.False(Host.Click("rateBtn"));
	}
}
