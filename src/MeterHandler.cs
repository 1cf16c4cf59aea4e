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
		// Each bar's pixel height equals its meter value, so the 0–100 clamp in MyItems keeps bars
		// at most 100 pixels tall. X, y and width keep their current values.
		Rect r = new Rect(health.pixelInset.x, health.pixelInset.y, health.pixelInset.width, (float)MyItems.health);
		health.pixelInset = r;
		Rect r2 = new Rect(clean.pixelInset.x, clean.pixelInset.y, clean.pixelInset.width, (float)MyItems.cleanness);
		clean.pixelInset = r2;
		Rect r3 = new Rect(food.pixelInset.x, food.pixelInset.y, food.pixelInset.width, (float)MyItems.food);
		food.pixelInset = r3;
		Rect r4 = new Rect(energy.pixelInset.x, energy.pixelInset.y, energy.pixelInset.width, (float)MyItems.tiredness);
		energy.pixelInset = r4;
		Rect r5 = new Rect(happy.pixelInset.x, happy.pixelInset.y, happy.pixelInset.width, (float)MyItems.happiness);
		happy.pixelInset = r5;
		money.text = MyItems.money.ToString() + "$";
	}
}
