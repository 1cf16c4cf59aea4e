/*
 * Drives the coin hunt: the door in the hall, the menu with its mute, website and Escape handling,
 * and level10 with coins, boosters, teleporter, camera and joysticks. Tests step the game with
 * Play.Do commands. Where a command can't express a case, they call Engine.Frame with a made-up
 * touch or change Application.platform before loading. Move formats a position with the invariant
 * culture, so decimals keep their dots under any locale.
 */
using System;
using System.Globalization;
using UnityEngine;
using Xunit;

public class CoinHuntTests
{
	static T Get<T> (string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}

	static string Move (string name, Vector3 p) {
		return Play.Do(string.Format(CultureInfo.InvariantCulture, "move {0} {1} {2} {3}", name, p.x, p.y, p.z));
	}

	[Fact]
	public void TheDoorCostsTwentyEnergySavesAndLoadsTheMenu () {
		Play.Start();
		Play.Do("tap CoinGameDoor");
		Assert.Equal("menu", Application.loadedLevelName);
		// The door takes 20 off Tiredness and saves it before the level loads, so the new value is
		// read back from PlayerPrefs.
		Assert.Equal(70, PlayerPrefs.GetInt("Tiredness"));
	}

	[Fact]
	public void MenuMutesTheMusicOpensTheWebsiteAndQuits () {
		Play.Start();
		Play.Do("tap CoinGameDoor");
		GUIText mute = Get<GUIText>("MuteButton");
		Assert.Contains("sound stops: Init", Play.Do("tap MuteButton"));
		Assert.Equal("Mute ON", mute.text);
		Assert.Equal(Color.green, mute.color);
		Assert.True(Init.isMute);
		Assert.Contains("sound: Init", Play.Do("tap MuteButton"));
		Assert.Equal("Mute OFF", mute.text);
		Assert.Equal(Color.red, mute.color);

		Renderer website = Get<Renderer>("Website");
		Vector3 p = Camera.main.WorldToScreenPoint(website.transform.position);
		// A Began touch at the website's screen point turns it cyan in that same frame; the sound,
		// the OpenURL line and the white colour only come in the frames of the next wait.
		Engine.Frame(new[] { new Touch { position = new Vector2(p.x, p.y), phase = TouchPhase.Began } });
		Assert.Equal(Color.cyan, website.material.color);
		string shown = Play.Do("wait 0.02");
		Assert.Contains("sound: Website SelectDownSound", shown);
		Assert.Contains("OpenURL: http://studio.example/", shown);
		Assert.Equal(Color.white, website.material.color);

		Play.Do("key Escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void ThreeCoinsPayFiftyAndTheNextHuntStartsFromNought () {
		Play.Start();
		Play.Do("tap CoinGameDoor", "tap Play");
		Assert.Equal("level10", Application.loadedLevelName);
		Assert.Contains("pointtext: Coins collected: 0", Play.Do("show"));
		Vector3[] spots = new Vector3[3];
		for (int i = 0; i < 3; i++) {
			spots[i] = GameObject.Find("Coin" + (i + 1)).transform.position;
		}
		// The HashSet drops duplicates, so a count of 3 proves that the three coins stand on
		// different spots.
		Assert.Equal(3, new System.Collections.Generic.HashSet<Vector3>(spots).Count);
		Quaternion turn = GameObject.Find("Coin1").transform.rotation;
		Play.Do("wait 0.5");
		Assert.NotEqual(turn, GameObject.Find("Coin1").transform.rotation);

		Move("puoModel", spots[0]);
		Assert.False(Get<MeshRenderer>("Coin1").enabled);
		Assert.Contains("pointtext: Coins collected: 1", Play.Do("wait 0.02", "show"));
		Move("puoModel", spots[1]);
		// Going back to the first spot, whose coin is already taken, must not count it again, so
		// the score reaches 2 only through spots[1].
		Move("puoModel", spots[0]);
		Assert.Contains("pointtext: Coins collected: 2", Play.Do("wait 0.02", "show"));
		Assert.Contains("sound: Coin3", Move("puoModel", spots[2]));
		Play.Do("wait 0.02");
		Assert.Equal("mainScene", Application.loadedLevelName);
		// The third coin ends the hunt and adds 50 to the 50 money of a first start.
		Assert.Equal(100, MyItems.money);

		Play.Do("tap CoinGameDoor", "tap Play", "wait 0.1");
		Assert.Equal("level10", Application.loadedLevelName);
		Assert.Equal(0, Gui1.points);
	}

	[Fact]
	public void BoostersTeleporterCameraAndMuteInLevel10 () {
		Play.Start();
		Play.Do("tap CoinGameDoor", "tap MuteButton", "tap Play", "wait 2");
		Assert.Equal(0, Get<AudioSource>("Music").volume);
		Assert.True(Get<GUITexture>("LeftJoystick").enabled);
		Assert.Contains("LevelName: level10", Play.Do("show"));
		Transform cam = GameObject.Find("Camera").transform;
		Transform player = GameObject.Find("puoModel").transform;
		Vector3 toPlayer = player.position - cam.position;
		Vector3 forward = cam.rotation * new Vector3(0, 0, 1);
		// This is the cosine of the angle between the camera's forward axis and the direction to
		// the player; above 0.99 means the camera looks at puoModel to within about 8 degrees.
		float cos = (forward.x * toPlayer.x + forward.y * toPlayer.y + forward.z * toPlayer.z) / MathF.Sqrt(toPlayer.x * toPlayer.x + toPlayer.y * toPlayer.y + toPlayer.z * toPlayer.z);
		Assert.True(cos > 0.99f);
		// cameraText shows the y part of the camera's rotation quaternion, compared here to three
		// decimals.
		Assert.Equal(cam.rotation.y, float.Parse(Get<GUIText>("cameraText").text), 3);

		Move("puoModel", GameObject.Find("Teleporter").transform.position);
		Assert.Equal(GameObject.Find("TeleporterOut").transform.position, player.position);
		Assert.Equal(GameObject.Find("TeleporterOut").transform.rotation, player.rotation);
		Move("puoModel", GameObject.Find("SpeedBooster").transform.position);
		// Each booster sets one velocity axis to 14: the speed booster x, the jump booster y.
		Assert.Equal(14, player.GetComponent<Rigidbody>().velocity.x, 3);
		Move("puoModel", GameObject.Find("JumpBooster").transform.position);
		Assert.Equal(14, player.GetComponent<Rigidbody>().velocity.y, 3);
	}

	[Fact]
	public void JoysticksStayOffAwayFromAndroid () {
		Play.Start();
		// Only the frames that load level10 need the other platform; it is set back at once
		// because it is a static field that all tests share.
		Application.platform = RuntimePlatform.WindowsPlayer;
		Play.Do("tap CoinGameDoor", "tap Play", "wait 0.1");
		Application.platform = RuntimePlatform.Android;
		Assert.False(Get<GUITexture>("RightJoystick").enabled);
	}
}
