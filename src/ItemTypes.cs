/*
 * Plain data classes for food, clothing and tea items, whose values are filled in by Items.
 */
using UnityEngine;

public class Food {		
	public string name;
	public int count;
	public int food;
	public int health;
	public int price;
	public Vector3 position;
	public Vector3 rotation;
	
	public void SetPos () {		
		// Places the item at screen center, 4 units beyond the camera's near clip plane, in world
		// space; Potion uses 5.
		position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width/2, Screen.height/2, Camera.main.nearClipPlane + 4));
	}
	
	public void Eat () {
		// There is no lower bound, so count can go below zero.
		count--;	
	}
}

public class Dress {		
	public string name;
	public bool isHat;
	public Vector3 position;
	public Vector3 rotation;
	public int price;
	
	public void SetPos (Vector3 pos) {		
		position = new Vector3(pos.x, pos.y, pos.z);
	}
}

public class Potion {		
	public string name;
	public int count;
	public int health;
	public int cleaness;
	public int happiness;
	public int tiredness;
	public int price;
	public Vector3 position;
	public Vector3 rotation;
	
	public void SetPos () {		
		position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width/2, Screen.height/2, Camera.main.nearClipPlane + 5));
	}
	
	public void Drink () {
		count--;	
	}
}
