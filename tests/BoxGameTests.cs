/*
 * Plays the box game from start to finish through Play's commands: entering by the door, picking
 * boxes once the mixing ends, then quitting or retrying after a wrong pick. Each test starts
 * afresh with Play.Start and advances frames with wait commands. It reads results from the shown
 * text, the loaded level name, PlayerPrefs and statics such as BoxRandomizer.endMixing.
 * WaitForTheLastSwap polls that flag a tenth of a second at a time, so later taps land only after
 * the boxes stop.
 */
using UnityEngine;
using Xunit;

public class BoxGameTests
{
	static void WaitForTheLastSwap () {
		// At most 300 waits of 0.1 s, which is 30 s of game time, before the assert fails.
		for (int i = 0; i < 300 && !BoxRandomizer.endMixing; i++) {
			Play.Do("wait 0.1");
		}
		Assert.True(BoxRandomizer.endMixing);
	}

	[Fact]
	public void TheDoorCostsTwentyEnergySavesAndLoadsTheBoxGame () {
		Play.Start();
		MyItems.tiredness = 19;
		Play.Do("tap BoxGameDoor");
		Assert.Equal("mainScene", Application.loadedLevelName);
		Assert.Equal(19, MyItems.tiredness);

		MyItems.tiredness = 60;
		Play.Do("tap BoxGameDoor");
		Assert.Equal("boxGame", Application.loadedLevelName);
		Assert.Equal(40, PlayerPrefs.GetInt("Tiredness"));
		Assert.Equal(90, PlayerPrefs.GetInt("Happiness"));
	}

	[Fact]
	public void FindingPuoPaysFiveAndQuittingTakesTheCoinsHome () {
		Play.Start();
		Play.Do("tap BoxGameDoor", "wait 0.5");
		Transform puo = GameObject.Find("puo").transform;
		Assert.True(puo.localPosition.y > 0);
		WaitForTheLastSwap();
		Assert.Contains("pointText: 5 $", Play.Do("tap Box", "wait 0.3", "show"));
		Assert.True(puo.localPosition.y > 0);
		Play.Do("wait 1.2");
		Assert.True(BoxRandomizer.speed > 0.29f);
		WaitForTheLastSwap();

		Play.Do("tap Box2", "wait 1.5");
		Assert.Contains("Quit: Quit", Play.Do("show"));
		Assert.Contains("moneyText: 55$", Play.Do("tap Quit", "show"));
	}

	[Fact]
	public void RetryStartsAgainFromNought () {
		Play.Start();
		Play.Do("tap BoxGameDoor");
		WaitForTheLastSwap();
		Play.Do("tap Box", "wait 1.5");
		WaitForTheLastSwap();
		Play.Do("tap Box3", "wait 1.5", "tap Retry");
		string shown = Play.Do("show");
		Assert.Contains("pointText: 0 $", shown);
		Assert.DoesNotContain("Retry", shown);
		Assert.False(BoxRandomizer.endMixing);
		WaitForTheLastSwap();

		// The last swap drawn is played out too, and leaves the boxes on their slots.
		string[] boxes = { "Box", "Box2", "Box3" };
		Play.Do("wait 0.1");
		Assert.Contains(boxes, b => GameObject.Find(b).transform.position.y > 1);
		Play.Do("wait 2");
		Assert.All(boxes, b => Assert.Equal(1, GameObject.Find(b).transform.position.y));
	}
}
