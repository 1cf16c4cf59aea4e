/*
 * Shows the player's stored food one item at a time when this object is tapped in the kitchen. All
 * state is static, so the NextItem and Eat calls from GUIHandler act on the same current item and
 * model that TapSelect set up. The displayed model is spawned under the object named Inst, and it
 * is destroyed when the view closes or moves on.
 */
using UnityEngine;

public class FridgeHandler : MonoBehaviour {
		
	public static bool isFridge;
	public static string info;
	/// <summary>
	/// Index into MyItems.foods of the shown item; it wraps back to 0 to stay below the list count.
	/// </summary>
	private static int currentItem;
	private static GameObject currentObject;
		
	// Use this for initialization
	void Start () {
		isFridge = false;
		info = string.Empty;
		currentItem = 0;
	}
	
	// Update is called once per frame
	void Update () {
		TapSelect();
	}
	
	void TapSelect () {		
		if (Init.currentRoom == Rooms.kitchen) {		
			// страница обработки нажатий кнопок на Андроиде
			// узнаем количество прикосновений к экрану
			foreach (Touch touch in Input.touches) {
				// если устройство коснулось экрана
				if (touch.phase == TouchPhase.Began) {
					// помещаем координаты нажатия в вектор
					Ray ray = Camera.main.ScreenPointToRay(touch.position);
					RaycastHit hitInfo;
					if (Physics.Raycast(ray, out hitInfo)) {
						// и если мы попали
						if (hitInfo.transform.name.CompareTo(transform.name) == 0) {
							// Tapping the fridge while it is open closes it; opening is refused
							// while the stove view is open.
							if (isFridge) {
								isFridge = false;	
								Destroy(currentObject);
							} else {
								if (!StoveHandler.isStove) {
									isFridge = true;								
									currentItem = 0;
									if (MyItems.foods.Count == 0) {
										info = "Fridge is empty!";								
									} else {	
										// SetPos must run before SpawnFood, because the model is
										// placed at the food's stored position.
										MyItems.foods[currentItem].SetPos();										
										SpawnFood();	
										info = MyItems.foods[currentItem].name + " (" + MyItems.foods[currentItem].count + ")";
									}
								}
							}
						}   	
					}
				}
			}
		}
	}		
	
	static void SpawnFood () {
		currentObject = Items.SpawnFood(MyItems.foods[currentItem], GameObject.Find("Inst").transform);
	}
	
	public static void NextItem () {
		if (MyItems.foods.Count > 0) {
			Destroy(currentObject);
			// Wraps around: with three foods, index 2 goes back to 0.
			currentItem++;
			if (currentItem >= MyItems.foods.Count) {
				currentItem = 0;	
			}
			info = MyItems.foods[currentItem].name + " (" + MyItems.foods[currentItem].count + ")";	
			MyItems.foods[currentItem].SetPos();
			SpawnFood();	
		}
	}
	
	public static void Eat () {
		if (MyItems.foods.Count == 0) {
			return;
		}
		MyItems.foods[currentItem].Eat();
		Destroy(currentObject);
		MyItems.food += MyItems.foods[currentItem].food;
		MyItems.health += MyItems.foods[currentItem].health;
		// The count is read again after CheckFood, and the index is reset to 0 if it is now past
		// the end.
		MyItems.CheckFood();		
		if (MyItems.foods.Count > 0) {
			if (currentItem >= MyItems.foods.Count) {
				currentItem = 0;	
			}
			info = MyItems.foods[currentItem].name + " (" + MyItems.foods[currentItem].count + ")";	
			MyItems.foods[currentItem].SetPos();
			SpawnFood();	
		} else {
			info = "Fridge is empty!";	
		}
	}
}
