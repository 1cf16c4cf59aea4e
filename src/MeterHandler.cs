/*
 * Each frame, sizes five GUITexture bars to the MyItems meters and shows the money amount followed
 * by "$".
 */
using UnityEngine;

public class MeterHandler : MonoBehaviour {

	public GUITexture health;
	public GUITexture clean;
	public GUITexture food;
	public GUITexture energy;
	public GUITexture happy;
	public GUIText money;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Only the height changes, taking the meter value as pixels, so a meter clamped to 0–100
		// gives a bar 0–100 pixels tall while position and width stay as set.
		health.pixelInset = new Rect(health.pixelInset.x, health.pixelInset.y, health.pixelInset.width, MyItems.health);
		clean.pixelInset = new Rect(clean.pixelInset.x, clean.pixelInset.y, clean.pixelInset.width, MyItems.cleanness);
		food.pixelInset = new Rect(food.pixelInset.x, food.pixelInset.y, food.pixelInset.width, MyItems.food);
		energy.pixelInset = new Rect(energy.pixelInset.x, energy.pixelInset.y, energy.pixelInset.width, MyItems.tiredness);
		happy.pixelInset = new Rect(happy.pixelInset.x, happy.pixelInset.y, happy.pixelInset.width, MyItems.happiness);
		money.text = MyItems.money.ToString() + "$";
	}
}
