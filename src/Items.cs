/*
 * Builds the shop catalogs as static lists and creates scene models for items. Start fills the
 * food and tea lists once. The clothing list is built on the first Update and rebuilt whenever
 * updateDress is set true, leaving out any hat or glasses already in MyItems.hats or
 * MyItems.glasses. The Spawn methods load prefabs from Resources by name and instantiate them:
 * food goes at its stored position under a given parent, and clothing is attached to the puoModel
 * object.
 */
using System.Collections.Generic;
using UnityEngine;

public class Items :  MonoBehaviour {

	public static List<Food> allFood;
	public static List<Potion> allTea;
	public static List<Dress> allDress;
	/// <summary>
	/// Setting this true makes the next Update rebuild allDress from the owned items.
	/// </summary>
	public static bool updateDress;

	// Use this for initialization
	void Start () {
		updateDress = true;
		SetFoods();
		SetTeas();

	}
	
	// Update is called once per frame
	void Update () {
		// Each rebuild clears the flag straight after, so there is one rebuild per request.
		if (updateDress) {
			SetDresses();
			updateDress = false;
		}
	}



	void SetFoods(){
		// Every catalog entry has count 1. FridgeHandler.Eat adds an item's food and health to
		// MyItems.food and MyItems.health. For example, Pizza gives 60 food and takes 15 health
		// for a price of 30, while Apple gives 10 food and 5 health for 3.
		allFood = new List<Food>();
		Food item = new Food();
		item.name = "Apple";
		item.count = 1;
		item.rotation = new Vector3(0,0,0);
		item.food = 10;
		item.health = 5;
		item.price = 3;
		allFood.Add(item);
		item = new Food();
		item.name = "Banana";
		item.count = 1;
		item.rotation = new Vector3(0,0,0);
		item.food = 20;
		item.health = 5;
		item.price = 7;
		allFood.Add(item);
		item = new Food();
		item.name = "Kiwi";
		item.count = 1;
		item.rotation = new Vector3(0,0,0);
		item.food = 15;
		item.health = 5;
		item.price = 5;
		allFood.Add(item);
		item = new Food();
		item.name = "Cake";
		item.count = 1;
		item.rotation = new Vector3(0,0,0);
		item.food = 40;
		item.health = -10;
		item.price = 20;
		allFood.Add(item);
		item = new Food();
		item.name = "Pizza";
		item.count = 1;
		item.rotation = new Vector3(0,0,0);
		item.food = 60;
		item.health = -15;
		item.price = 30;
		allFood.Add(item);
		item = new Food();
		item.name = "Beer";
		item.count = 1;
		item.rotation = new Vector3(0,0,0);
		item.food = 30;
		item.health = -20;
		item.price = 18;
		allFood.Add(item);
	}

	void SetTeas(){
		allTea = new List<Potion>();
		// Each tea raises one stat by 100 and leaves the others at 0. Prices climb from 50 to 80
		// in list order.
		Potion item = new Potion();
		item.name = "Health Tea";
		item.count = 1;
		item.rotation = new Vector3(90,0,0);
		item.health = 100;
		item.cleaness = 0;
		item.happiness = 0;
		item.tiredness = 0;
		item.price = 50;
		allTea.Add(item);
		item = new Potion();
		item.name = "Funny Tea";
		item.count = 1;
		item.rotation = new Vector3(90,0,0);
		item.health = 0;
		item.cleaness = 0;
		item.happiness = 100;
		item.tiredness = 0;
		item.price = 60;
		allTea.Add(item);
		item = new Potion();
		item.name = "Clean Tea";
		item.count = 1;
		item.rotation = new Vector3(90,0,0);
		item.health = 0;
		item.cleaness = 100;
		item.happiness = 0;
		item.tiredness = 0;
		item.price = 70;
		allTea.Add(item);
		item = new Potion();
		item.name = "Relax Tea";
		item.count = 1;
		item.rotation = new Vector3(90,0,0);
		item.health = 0;
		item.cleaness = 0;
		item.happiness = 0;
		item.tiredness = 100;
		item.price = 80;
		allTea.Add(item);
	}

	void SetDresses(){
		// The list is rebuilt from scratch each time, so an item that has since been added to
		// MyItems.hats or MyItems.glasses drops out. With Hat2 owned, the list holds Hat1, Hat3
		// and all three glasses.
		allDress = new List<Dress>();
		Dress dress = new Dress();
		dress.name = "Hat1";
		dress.isHat = true;
		dress.price = 300;
		if(CheckDress(dress.name,dress.isHat))
			allDress.Add(dress);

		dress = new Dress();
		dress.name = "Hat2";
		dress.isHat = true;
		dress.price = 400;
		if(CheckDress(dress.name,dress.isHat))
			allDress.Add(dress);

		dress = new Dress();
		dress.name = "Hat3";
		dress.isHat = true;
		dress.price = 500;
		if(CheckDress(dress.name,dress.isHat))
			allDress.Add(dress);

		dress = new Dress();
		dress.name = "Glasses1";
		dress.isHat = false;
		dress.price = 300;
		if(CheckDress(dress.name,dress.isHat))
			allDress.Add(dress);

		dress = new Dress();
		dress.name = "Glasses2";
		dress.isHat = false;
		dress.price = 400;
		if(CheckDress(dress.name,dress.isHat))
			allDress.Add(dress);

		dress = new Dress();
		dress.name = "Glasses3";
		dress.isHat = false;
		dress.price = 500;
		if(CheckDress(dress.name,dress.isHat))
			allDress.Add(dress);
	}

	bool CheckDress(string name, bool isHat){
		if (isHat) {
			// Hats are checked only against owned hats, and glasses only against owned glasses. A
			// name match means the item is owned, so it is left out.
			foreach (Dress current in MyItems.hats) {
				if(current.name.CompareTo(name) == 0)
					return false;
			}
		} else {
			foreach (Dress current in MyItems.glasses) {
				if(current.name.CompareTo(name) == 0)
					return false;
			}
		}
		return true;
	}


	/// <summary>
	/// The prefab path is the lower-case food name. For a name not listed, an empty GameObject is
	/// returned.
	/// </summary>
	public static GameObject SpawnFood(Food food, Transform parent){

		GameObject temp = null;
		// A listed name is instantiated at the food's stored position and rotation, so SetPos must
		// run first, as FridgeHandler does.
		switch(food.name){
			case "Apple": {
				temp = Instantiate(Resources.Load("apple"),food.position,Quaternion.Euler(food.rotation)) as GameObject; 
				temp.transform.parent = parent;
				break;
			}
			case "Banana": {
				temp = Instantiate(Resources.Load("banana"),food.position,Quaternion.Euler(food.rotation)) as GameObject; 
				temp.transform.parent = parent;
				break;
			}
			case "Kiwi": {
				temp = Instantiate(Resources.Load("kiwi"),food.position,Quaternion.Euler(food.rotation)) as GameObject; 
				temp.transform.parent = parent;
				break;
			}
			case "Cake": {
				temp = Instantiate(Resources.Load("cake"),food.position,Quaternion.Euler(food.rotation)) as GameObject; 
				temp.transform.parent = parent;
				break;
			}
			case "Pizza": {
				temp = Instantiate(Resources.Load("pizza"),food.position,Quaternion.Euler(food.rotation)) as GameObject; 
				temp.transform.parent = parent;
				break;
			}
			case "Beer": {
				temp = Instantiate(Resources.Load("beer"),food.position,Quaternion.Euler(food.rotation)) as GameObject; 
				temp.transform.parent = parent;
				break;
			}
			// The empty object for an unlisted name is not attached to parent.
			default: temp = new GameObject(); break;
		}
		return temp;
	}

	public static GameObject SpawnPotion(Potion potion,Transform parent){
		// Every tea uses the same Cup prefab at a fixed 90 degree x rotation; potion.rotation is
		// not used.
		GameObject temp = Instantiate(Resources.Load("Cup"),potion.position,Quaternion.Euler(90,0,0)) as GameObject; 
		temp.transform.parent = parent;
		return temp;
	}

	public static GameObject SpawnDress(Dress dress){
		GameObject temp = null;
		switch(dress.name){
		case "Hat1": {
			// The world position given to Instantiate is replaced: after parenting to puoModel,
			// localPosition is set to a per-item offset, so the item follows the model. Each item
			// is tagged Dress.
			temp = Instantiate(Resources.Load("Hat1"),new Vector3(0.0118202f,0.3415499f,0.01356486f),Quaternion.Euler(new Vector3(0,0,0))) as GameObject; 
			temp.transform.parent = GameObject.Find("puoModel").transform;
			temp.transform.localPosition = new Vector3(0.0118202f,0.3415499f,0.01356486f);
			temp.tag = "Dress";
			break;
		}
		case "Hat2": {
			temp = Instantiate(Resources.Load("Hat2"),new Vector3(0.0118202f,0.3415499f,0.01356486f),Quaternion.Euler(new Vector3(280,0,0))) as GameObject; 
			temp.transform.parent = GameObject.Find("puoModel").transform;
			temp.transform.localPosition = new Vector3( 0.01001671f,0.3453946f,-0.0130193f);
			temp.tag = "Dress";
			break;
		}
		case "Hat3": {
			temp = Instantiate(Resources.Load("Hat3"),new Vector3(0.0118202f,0.3415499f,0.01356486f),Quaternion.Euler(new Vector3(0,0,0))) as GameObject; 
			temp.transform.parent = GameObject.Find("puoModel").transform;
			temp.transform.localPosition = new Vector3(0.05986011f,0.3413849f,-0.02740774f);
			temp.tag = "Dress";
			break;
		}
		case "Glasses1": {
			temp = Instantiate(Resources.Load("Glasses1"),new Vector3(0.0118202f,0.3415499f,0.01356486f),Quaternion.Euler(new Vector3(0,180,0))) as GameObject; 
			temp.transform.parent = GameObject.Find("puoModel").transform;
			temp.transform.localPosition = new Vector3(0.002594835f,0.1864971f,-0.01783667f);
			temp.tag = "Dress";
			break;
		}
		case "Glasses2": {
			temp = Instantiate(Resources.Load("Glasses2"),new Vector3(0.0118202f,0.3415499f,0.01356486f),Quaternion.Euler(new Vector3(0,180,0)))as GameObject; 
			temp.transform.parent = GameObject.Find("puoModel").transform;
			temp.transform.localPosition = new Vector3(-0.0003755258f,0.212467f,-0.01367365f);
			temp.tag = "Dress";
			break;
		}
		case "Glasses3": {
			temp = Instantiate(Resources.Load("Glasses3"),new Vector3(0.0118202f,0.3415499f,0.01356486f),Quaternion.Euler(new Vector3(0,180,0)))as GameObject; 
			temp.transform.parent = GameObject.Find("puoModel").transform;
			temp.transform.localPosition = new Vector3(-0.004435395f,0.1955149f,-0.1296072f);
			temp.tag = "Dress";
			break;
		}
		// An unlisted name gives an empty object with no tag and no parent.
		default: temp = new GameObject(); break;
		}
		return temp;
	}
}
