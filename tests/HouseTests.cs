/*
 * Tests the house scene: doors and exits that move puo and the camera between rooms, the meters,
 * the bath, toilet and sleep timers, mute, and the save made on Escape. Each test begins with
 * Play.Start, which clears the saved prefs. It then sets MyItems fields directly and advances game
 * time with wait commands. AssertAt compares each axis within 0.01 and names the object and its
 * actual position in the failure message.
 */
using System;
using UnityEngine;
using Xunit;

public class HouseTests
{
	static Vector3 Position (string name) {
		return GameObject.Find(name).transform.position;
	}

	static void AssertAt (Vector3 expected, string name) {
		Vector3 p = Position(name);
		Assert.True(Math.Abs(p.x - expected.x) < 0.01f && Math.Abs(p.y - expected.y) < 0.01f && Math.Abs(p.z - expected.z) < 0.01f, name + " is at " + p.x + ", " + p.y + ", " + p.z);
	}

	[Fact]
	public void DoorsLeadToRoomsAndExitsBackToTheHall () {
		Play.Start();
		RoomNavigation door = GameObject.Find("KitchenDoor").GetComponent<RoomNavigation>();
		Play.Do("tap KitchenDoor");
		Assert.Equal(Rooms.kitchen, Init.currentRoom);
		AssertAt(door.puoPos, "puo");
		AssertAt(door.camPos, "Main Camera");
		Assert.DoesNotContain("DoorText", Play.Do("show"));

		// Within 10 frames of a change, and while a panel is open, an exit does nothing.
		Play.Do("tap KitchenExit");
		Assert.Equal(Rooms.kitchen, Init.currentRoom);
		// The 0.2 s wait gets past the frame lock, but the fridge panel that this tap opens still
		// blocks the exit until the next Fridge tap closes it.
		Play.Do("wait 0.2", "tap Fridge", "tap KitchenExit");
		Assert.Equal(Rooms.kitchen, Init.currentRoom);

		Play.Do("tap Fridge", "tap KitchenExit");
		Assert.Equal(Rooms.hall, Init.currentRoom);
		AssertAt(new Vector3(-1500, 6.6f, -778), "puo");
		Assert.Contains("KitchenDoorText: Kitchen", Play.Do("show"));
	}

	[Fact]
	public void MetersShowTheValuesKeptWithinNoughtToHundred () {
		Play.Start();
		MyItems.health = 150;
		MyItems.food = -5;
		MyItems.happiness = 42;
		MyItems.money = 123;
		// Values outside 0 to 100 are shown clamped: health 150 as 100 and food -5 as 0.
		string shown = Play.Do("wait 0.02", "show");
		foreach (string line in new[] { "healthBar: 100", "foodBar: 0", "happyBar: 42", "moneyText: 123$" }) {
			// The trailing newline makes each match a whole line, so 100 can't match the start of
			// a longer number.
			Assert.Contains(line + "\n", shown);
		}
	}

	[Fact]
	public void BathTakesTwentySecondsAndCleansBy50 () {
		Play.Start();
		Play.Do("tap BathRoomDoor", "wait 0.2");
		MyItems.cleanness = 20;
		Play.Do("tap Bath");
		Vector3 inBath = Position("puo");
		// A Toilet tap during the bath does nothing: at 19.5 s the toilet flag is still off and
		// puo has not left the bath.
		Play.Do("tap Toilet", "wait 19.5");
		Assert.False(ToiletHandler.isToilet);
		AssertAt(inBath, "puo");
		Play.Do("wait 0.6");
		// Once the 20 s pass, puo stands at a fixed spot and cleanness has risen by 50, from 20 to
		// 70.
		AssertAt(new Vector3(-1871, 6.6f, -778), "puo");
		Assert.Equal(70, MyItems.cleanness);
	}

	[Fact]
	public void ToiletTakesTenSecondsAndCleansBy30 () {
		Play.Start();
		Play.Do("tap BathRoomDoor", "wait 0.2");
		MyItems.cleanness = 20;
		Play.Do("tap Toilet", "tap Bath", "wait 10.1");
		Assert.False(BathHandler.isBath);
		AssertAt(new Vector3(-1871, 6.6f, -778), "puo");
		Assert.Equal(50, MyItems.cleanness);
	}

	[Fact]
	public void SleepRaisesEnergyEveryTenSecondsUntilWoken () {
		Play.Start();
		Play.Do("tap BedRoomDoor", "wait 0.2");
		MyItems.tiredness = 10;
		Play.Do("tap Bed", "wait 20.1");
		// From 10 to 12 after 20.1 s: one point for each full 10 s asleep.
		Assert.Equal(12, MyItems.tiredness);
		Play.Do("tap Bed", "wait 20");
		AssertAt(new Vector3(-1311, 6.6f, -778), "puo");
		// The second Bed tap wakes puo, so 20 more seconds add nothing.
		Assert.Equal(12, MyItems.tiredness);
	}

	[Fact]
	public void MuteStopsTheMusicAndUnmutePlaysItAgain () {
		Play.Start();
		GUIText mute = GameObject.Find("muteText").guiText;
		Assert.Contains("sound stops: Init", Play.Do("tap muteText"));
		Assert.True(Init.isMute);
		Assert.Equal(Color.green, mute.color);
		Assert.Contains("sound: Init", Play.Do("tap muteText"));
		Assert.Equal(Color.red, mute.color);
	}

	[Fact]
	public void EscapeSavesAndTheNextStartLoadsWithTheTimeAway () {
		Play.Start();
		Play.Do("tap BedRoomDoor", "wait 0.2", "tap Bed");
		MyItems.money = 100;
		MyItems.health = 60;
		MyItems.food = 50;
		MyItems.happiness = 50;
		MyItems.tiredness = 50;
		MyItems.cleanness = 50;
		MyItems.foods.Add(new Food { name = "Kiwi", count = 2, food = 15, health = 5 });
		MyItems.potions.Add(new Potion { name = "Funny Tea", count = 1, happiness = 100 });
		MyItems.hats.Add(new Dress { name = "Hat2", isHat = true });
		MyItems.glasses.Add(new Dress { name = "Glasses1" });
		Play.Do("key Escape");
		Assert.True(Engine.quit);
		Assert.Contains("Money=100", System.IO.File.ReadAllText(Play.PrefsFile));

		// An hour away: a float that is exactly representable, so the time away is 3600 to 3728 s.
		double now = (DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds;
		float saved = (float)(now - 3600);
		// If the cast rounded up, the time away would be under 3600 s, so stepping down one float
		// keeps the time away at least an hour.
		if (saved > now - 3600) {
			saved = MathF.BitDecrement(saved);
		}
		PlayerPrefs.SetFloat("Time", saved);
		Play.Restart();
		// From 50 each after an hour away: money gains 20 to reach 120, health stays at 60, food
		// loses 12 to 38, happiness and cleanness lose 9 to 41, and tiredness reaches 100.
		Assert.Equal(new[] { 120, 60, 38, 41, 41, 100 }, new[] { MyItems.money, MyItems.health, MyItems.food, MyItems.happiness, MyItems.cleanness, MyItems.tiredness });
		Assert.Equal("Kiwi", MyItems.foods[0].name);
		Assert.Equal(2, MyItems.foods[0].count);
		Assert.Equal(100, MyItems.potions[0].happiness);
		Assert.Equal("Hat2", MyItems.hats[0].name);
		Assert.False(MyItems.glasses[0].isHat);
	}
}
