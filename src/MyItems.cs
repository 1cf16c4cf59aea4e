/*
 * Keeps game state in static fields that other scripts read and change: five meters, money, the
 * owned foods, potions, hats and glasses, and the names of the worn hat and glasses. On the first
 * frame it restores that state from PlayerPrefs and applies the time passed since the last save.
 * Each frame it then copies the sleep flag and clamps the meters to 0–100. It saves when another
 * script sets saveGame or when Escape is pressed before quitting.
 */
using System;
using System.Linq;
using UnityEngine;
using System.Collections.Generic;

public class MyItems : MonoBehaviour {

	public static List<Food> foods;
	public static List<Potion> potions;
	public static List<Dress> hats;
	public static List<Dress> glasses;
	/// <summary>
	/// CheckMeters keeps these five meters within 0–100 each frame.
	/// </summary>
	public static int health;
	public static int food;
	public static int happiness;
	public static int tiredness;
	public static int cleanness;
	public static int money;
	public static bool isSleep;
	public static bool saveGame;
	private bool isLoad;
	/// <summary>
	/// Hold "None" when nothing is worn. They are saved and restored as CurHat and CurGlasses.
	/// </summary>
	public static string hatS;
	public static string glassesS;



	// Use this for initialization
	void Start () {
		// Defers LoadGame to the first Update, which runs after this Start has created the lists
		// that LoadGame fills.
		isLoad = true;
		hatS = "None";
		glassesS = "None";
		foods = new List<Food>();
		potions = new List<Potion>();
		hats = new List<Dress>();
		glasses = new List<Dress>();
		isSleep = false;
		saveGame = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (isLoad) {
			isLoad = false;
			LoadGame();
		}
		// Mirrored each frame so that SaveGame stores whether the sleep handler was active.
		if(SleepHandler.isSleep)
			isSleep = true;
		else
			isSleep = false;
		CheckMeters();
		if (saveGame) {
			SaveGame();
			saveGame = false;
		}
		if(Input.GetKeyDown(KeyCode.Escape)){
			SaveGame();
			Application.Quit();
		}
	}

	public static void CheckFood(){
		List<Food> temp = new List<Food>();
		// Matches are gathered first and removed in a second pass, because removing from a List
		// while a foreach walks it throws InvalidOperationException. CheckPotion does the same for
		// potions.
		foreach(Food current in foods){
			if(current.count <= 0)
				temp.Add(current);
		}
		foreach(Food current in temp){
			foods.Remove(current);
		}
		temp.Clear();
	}

	public static void CheckPotion(){
		List<Potion> temp = new List<Potion>();
		foreach(Potion current in potions){
			if(current.count <= 0)
				temp.Add(current);
		}
		foreach(Potion current in temp){
			potions.Remove(current);
		}
		temp.Clear();
	}

	void CheckMeters(){
		if(health < 0)
			health = 0;
		else if(health > 100)
			health = 100;
		if(food < 0)
			food = 0;
		else if(food > 100)
			food = 100;
		if(happiness < 0)
			happiness = 0;
		else if(happiness > 100)
			happiness = 100;
		if(tiredness < 0)
			tiredness = 0;
		else if(tiredness > 100)
			tiredness = 100;
		if(cleanness < 0)
			cleanness = 0;
		else if(cleanness > 100)
			cleanness = 100;
	}

	void SaveGame(){

		// Seconds since the Unix epoch by the local clock, stored as a float. LoadGame subtracts
		// it from the same measure to get the seconds elapsed.
		TimeSpan realTime = (DateTime.Now - new DateTime(1970, 1, 1));
		float timeStamp = (float)realTime.TotalSeconds;
		PlayerPrefs.SetFloat("Time", timeStamp);
		PlayerPrefs.SetInt("Money",money);
		PlayerPrefs.SetInt("Health",health);
		PlayerPrefs.SetInt("Food", food);
		PlayerPrefs.SetInt("Happiness", happiness);
		PlayerPrefs.SetInt("Tiredness",tiredness);
		PlayerPrefs.SetInt("Cleanness", cleanness);
		// Each entry is its fields joined by "_" and ended by "/". A food named Apple with count
		// 2, food 10 and health 5 becomes "Apple_2_10_5/", and LoadGame reads the fields back in
		// the same order.
		string foodsSave = string.Empty;
		foreach(Food current in foods){
			foodsSave += current.name + "_" + current.count.ToString() + "_" + current.food.ToString()
				 + "_" + current.health.ToString() + "/";
		}
		PlayerPrefs.SetString("Foods",foodsSave);
		string teasSave = string.Empty;
		foreach(Potion current in potions){
			teasSave += current.name + "_" + current.count.ToString() + "_" + current.health.ToString() 
				+ "_" + current.happiness.ToString() + "_" + current.tiredness.ToString() + "_"
					+ current.cleaness.ToString() + "/";
		}
		PlayerPrefs.SetString("Teas",teasSave);
		string hatsSave = string.Empty;
		foreach(Dress current in hats)
			hatsSave += current.name + "_" + current.isHat.ToString() + "/";

		PlayerPrefs.SetString("Hats", hatsSave);
		string glassesSave = string.Empty;
		foreach(Dress current in glasses)
			glassesSave += current.name + "_" + current.isHat.ToString() + "/";

		PlayerPrefs.SetString("Glasses", glassesSave);
		PlayerPrefs.SetString("Sleep", isSleep.ToString());
		PlayerPrefs.SetString("CurHat", hatS);
		PlayerPrefs.SetString("CurGlasses",glassesS);
		PlayerPrefs.Save();
	}

	void LoadGame(){
		// With no saved time there is no save yet, so the starting values are used and the item
		// lists stay empty.
		if (!PlayerPrefs.HasKey ("Time")) {
			money = 50;
			health = 80;
			food = 80;
			happiness = 70;
			tiredness = 90;
			cleanness = 90;
		} else {
			// Seconds since the last save. For 3600 s, money gains 20 (3600/180), food loses 12
			// (/300), and happiness, tiredness and cleanness lose 9 each (/400), each floored at
			// 0.
			float time = (float)((DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds - PlayerPrefs.GetFloat("Time"));
			money = MoneyCalculator(PlayerPrefs.GetInt("Money"),time) + Init.gameMoney;
			health = PlayerPrefs.GetInt("Health");
			food = FoodCalculator(PlayerPrefs.GetInt("Food"),time);
			happiness = HappinessCalculator(PlayerPrefs.GetInt("Happiness"),time);
			tiredness = HappinessCalculator(PlayerPrefs.GetInt("Tiredness"),time);
			cleanness = HappinessCalculator(PlayerPrefs.GetInt("Cleanness"),time);
			// If the game was saved while asleep, tiredness is recomputed from the saved value,
			// rising 1 per 30 s, and replaces the decrease above. For 3600 s that adds 120, capped
			// at 100.
			if(bool.Parse(PlayerPrefs.GetString("Sleep")))
				tiredness = SleepCalculator(PlayerPrefs.GetInt("Tiredness"), time);
			string foods = PlayerPrefs.GetString("Foods");
			// The trailing "/" leaves an empty last piece. Split on "_", it has one part, fails
			// the field count and ends the loop, as any entry with the wrong number of fields
			// does.
			string[] foodsArr = foods.Split('/');
			foreach(string current in foodsArr){
				string[] str = current.Split('_');
				if(str.Length != 4)
					break;
				Food temp = new Food();
				temp.name = str[0];
				temp.count = int.Parse(str[1]);
				temp.food = int.Parse(str[2]);
				temp.health = int.Parse(str[3]);
				MyItems.foods.Add(temp);
			}
			string teas = PlayerPrefs.GetString("Teas");
			string[] teasArr = teas.Split('/');
			foreach(string current in teasArr){
				string[] str = current.Split('_');
				if(str.Length != 6)
					break;
				Potion temp = new Potion();
				temp.name = str[0];
				temp.count = int.Parse(str[1]);
				temp.health = int.Parse(str[2]);
				temp.happiness = int.Parse(str[3]);
				temp.tiredness = int.Parse(str[4]);
				temp.cleaness = int.Parse(str[5]);
				MyItems.potions.Add(temp);
			}
			string hats = PlayerPrefs.GetString("Hats");
			string[] hatsArr = hats.Split('/');
			foreach(string current in hatsArr){
				string[] str = current.Split('_');
				if(str.Length != 2)
					break;
				Dress temp = new Dress();
				temp.name = str[0];
				temp.isHat = bool.Parse(str[1]);
				MyItems.hats.Add(temp);
			}
			string glasses = PlayerPrefs.GetString("Glasses");
			string[] glassesArr = glasses.Split('/');
			foreach(string current in glassesArr){
				string[] str = current.Split('_');
				if(str.Length != 2)
					break;
				Dress temp = new Dress();
				temp.name = str[0];
				temp.isHat = bool.Parse(str[1]);
				MyItems.glasses.Add(temp);
			}
			hatS = PlayerPrefs.GetString("CurHat");
			glassesS = PlayerPrefs.GetString("CurGlasses");
			// "None", or a name not among the dresses owned, spawns nothing.
			SetDress(hatS);
			SetDress(glassesS);
			// The catalogue was built before the dresses owned were loaded; rebuilt, it leaves them out.
			Items.updateDress = true;
		}
	}

	int MoneyCalculator(int sMoney, float time){
		// The cast truncates, so 359 s adds 1 and 360 s adds 2.
		int res = (int)(time/180);
		return sMoney + res;
	}

	int FoodCalculator(int food, float time){
		int res = food - (int)(time/300);
		if(res < 0)
			res = 0;
		return res;
	}

	int HappinessCalculator(int happy, float time){
		int res = happy - (int)(time/400);
		if(res < 0)
			res = 0;
		return res;
	}

	int SleepCalculator(int tiredness, float time){
		int res = tiredness + (int)(time/30);
		if(res > 100)
			res = 100;
		return res;
	}

	void SetDress(string dress){
		// Only the first hat or glasses item whose name matches is spawned, and hats are searched
		// first.
		foreach(Dress current in hats.Concat(glasses)){
			if(current.name.CompareTo(dress) == 0){
				Items.SpawnDress(current);
				break;
			}
		}
	}
}
