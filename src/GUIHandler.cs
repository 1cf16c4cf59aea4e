/*
 * Drives the on-screen buttons and labels for the fridge, stove, wardrobe and shop views, whose
 * open flags are statics on their handler classes. Start finds each element by scene name and
 * hides it. Every frame, Update first routes new touches to the handler of the open view. Each GUI
 * method then activates the elements of its view, and GUIOff hides everything once no view is
 * open. The view methods also close conflicting views before drawing, so their order matters.
 */
using UnityEngine;

public class GUIHandler : MonoBehaviour {

	GUITexture Arrow;
	GUITexture EatButton;
	GUITexture DrinkButton;
	GUITexture BuyButton;
	
	GUITexture Arrow2;
	GUITexture FoodButton;
	GUITexture TeaButton;
	GUITexture DressButton;
	
	GUIText ToolText;
	GUIText InfoText;
	
	/// <summary>
	/// Shown red while sound is on and green while muted, once it has been tapped.
	/// </summary>
	public GUIText MuteText;
	
	public AudioSource buySound;
	public AudioSource eatSound;
	
	// Use this for initialization
	void Start () {		
		ToolText = GameObject.Find("toolText").GetComponent<GUIText>();
		InfoText = GameObject.Find("infoText").GetComponent<GUIText>();
		Arrow = GameObject.Find("arrow").GetComponent<GUITexture>();
		Arrow2 = GameObject.Find("arrow2").GetComponent<GUITexture>();
		EatButton = GameObject.Find("eatButton").GetComponent<GUITexture>();
		DrinkButton = GameObject.Find("drinkButton").GetComponent<GUITexture>();
		BuyButton = GameObject.Find("buyButton").GetComponent<GUITexture>();
		FoodButton = GameObject.Find("foodButton").GetComponent<GUITexture>();
		TeaButton = GameObject.Find("teaButton").GetComponent<GUITexture>();
		DressButton = GameObject.Find("dressButton").GetComponent<GUITexture>();
		
		ToolText.gameObject.SetActive(false);
		InfoText.gameObject.SetActive(false);
		Arrow.gameObject.SetActive(false);
		Arrow2.gameObject.SetActive(false);
		EatButton.gameObject.SetActive(false);
		DrinkButton.gameObject.SetActive(false);
		BuyButton.gameObject.SetActive(false);
		FoodButton.gameObject.SetActive(false);
		TeaButton.gameObject.SetActive(false);
		DressButton.gameObject.SetActive(false);
	}
		
	void Update () {
		// Touches are handled before the views are drawn, so an info text changed by a tap is
		// shown in the same frame.
		TouchHandler();
		// Fridge, stove and wardrobe run in that order, and each closes itself if another is open.
		// So when two are open, the wardrobe beats the stove and the stove beats the fridge.
		// Example: with fridge and stove open, FridgeGUI clears the fridge and StoveGUI draws the
		// stove.
		FridgeGUI();		
		StoveGUI();
		WardrobeGUI();
		ShopGUIChooser();
		ShopGUI();
		GUIOff();
	}
	
	void TouchHandler() {		
		if (Input.touches.Length  > 0) {
			// узнаем количество прикосновений к экрану
			for(int i = 0; i < Input.touchCount; i++) {
				// если устройство коснулось экрана
				if (Input.GetTouch(i).phase == TouchPhase.Began) {
					if (Arrow.HitTest(Input.GetTouch(i).position)) {
						// Only one handler gets an arrow tap, checked in turn: fridge, stove,
						// wardrobe, then shop.
						if (FridgeHandler.isFridge) {
							FridgeHandler.NextItem();	
						} else {
							if (StoveHandler.isStove) {
								StoveHandler.NextItem();	
							} else {
								if (WardrobeHandler.isWardrobe) {
									WardrobeHandler.NextGlasses();	
								} else {
									if (ShopHandler.isShop) {
										ShopHandler.NextItem();	
									}
								}	
							}		
						}
					}
					// The second arrow exists only for the wardrobe and cycles hats, while the
					// shared arrow cycles its glasses.
					if (Arrow2.HitTest(Input.GetTouch(i).position)) {
						if (WardrobeHandler.isWardrobe) {
							WardrobeHandler.NextHat();	
						}
					}
					if (EatButton.HitTest(Input.GetTouch(i).position)) {
						if (FridgeHandler.isFridge) {
							FridgeHandler.Eat();
							// The sound plays whenever the fridge is open, including when Eat
							// returns early on an empty fridge.
							if (!Init.isMute) {
								eatSound.Play();
							}
						}
					}	
					if (DrinkButton.HitTest(Input.GetTouch(i).position)) {
						if (StoveHandler.isStove) {
							StoveHandler.Drink();
							if (!Init.isMute) {
								eatSound.Play();
							}
						}
					}
					if (FoodButton.HitTest(Input.GetTouch(i).position)) {
						if (ShopHandler.isShop) {
							// Category buttons act only before a category is chosen. Picking one
							// loads its first item through NextItem and sets Init.roomChangeTimer
							// to 10, which Init counts down one per frame.
							if (ShopHandler.currentCat == ShopCat.nocat) {
								ShopHandler.currentCat = ShopCat.food;	
								ShopHandler.NextItem();
								Init.roomChangeTimer = 10;
							}		
						}
					}	
					if (TeaButton.HitTest(Input.GetTouch(i).position)) {
						if (ShopHandler.isShop) {
							if (ShopHandler.currentCat == ShopCat.nocat) {
								ShopHandler.currentCat = ShopCat.tea;	
								ShopHandler.NextItem();
								Init.roomChangeTimer = 10;
							}		
						}
					}
					if (DressButton.HitTest(Input.GetTouch(i).position)) {
						if (ShopHandler.isShop) {
							if (ShopHandler.currentCat == ShopCat.nocat) {
								ShopHandler.currentCat = ShopCat.dress;	
								ShopHandler.NextItem();
								Init.roomChangeTimer = 10;
							}		
						}
					}
					if (BuyButton.HitTest(Input.GetTouch(i).position)) {
						if (ShopHandler.isShop) {
							// buySound plays on every tap while the shop is open, whatever Buy
							// did.
							ShopHandler.Buy();	
							if (!Init.isMute) {
								buySound.Play();
							}
						}
					}
					if (MuteText.HitTest(Input.GetTouch(i).position)) {
						// Init reads Init.isMute each frame to start or stop the background music.
						if (Init.isMute) {
							Init.isMute = false;	
							MuteText.color = Color.red;
						} else {
							Init.isMute = true;	
							MuteText.color = Color.green;
						}
					}
				}	
			}
		}
	}
	
	void FridgeGUI () {
		if (StoveHandler.isStove || WardrobeHandler.isWardrobe) {
			// Only the flag is cleared here. GUIOff hides elements only when no view is open, so
			// an element shown for one view can stay active under another.
			FridgeHandler.isFridge = false;	
		} 		
		if (FridgeHandler.isFridge) {
			ToolText.text = "Fridge";
			ToolText.gameObject.SetActive(true);
			InfoText.text = FridgeHandler.info;
			InfoText.gameObject.SetActive(true);
			Arrow.gameObject.SetActive(true);
			EatButton.gameObject.SetActive(true);
		}
	}
	
	void StoveGUI () {
		if (FridgeHandler.isFridge || WardrobeHandler.isWardrobe) {
			StoveHandler.isStove = false;	
		} 		
		if (StoveHandler.isStove) {
			ToolText.text = "Stove";
			ToolText.gameObject.SetActive(true);
			InfoText.text = StoveHandler.info;
			InfoText.gameObject.SetActive(true);
			Arrow.gameObject.SetActive(true);
			DrinkButton.gameObject.SetActive(true);
		}
	}
	
	void WardrobeGUI () {
		if (FridgeHandler.isFridge || StoveHandler.isStove) {
			WardrobeHandler.isWardrobe = false;	
		} 
		if (WardrobeHandler.isWardrobe) {
			ToolText.text = "Wardrobe";
			ToolText.gameObject.SetActive(true);
			InfoText.text = WardrobeHandler.info;
			InfoText.gameObject.SetActive(true);
			Arrow.gameObject.SetActive(true);
			// The second arrow is shown only for the wardrobe.
			Arrow2.gameObject.SetActive(true);
		}
	}
	
	void ShopGUIChooser () {
		if (ShopHandler.isShop) {
			// The category buttons show only while the shop is open with no category chosen.
			if (ShopHandler.currentCat == ShopCat.nocat) {
				FoodButton.gameObject.SetActive(true);
				TeaButton.gameObject.SetActive(true);
				DressButton.gameObject.SetActive(true);
			}
		}	
	}
	
	void ShopGUI() {
		if (ShopHandler.isShop) {
			if (ShopHandler.currentCat != ShopCat.nocat) {
				// Once a category is chosen, the chooser buttons are hidden and that category's
				// item panel is shown with its title.
				FoodButton.gameObject.SetActive(false);
				TeaButton.gameObject.SetActive(false);
				DressButton.gameObject.SetActive(false);
			}
			if (ShopHandler.currentCat == ShopCat.food) {
				ToolText.text = "Food";
				ToolText.gameObject.SetActive(true);
				InfoText.text = ShopHandler.info;
				InfoText.gameObject.SetActive(true);
				Arrow.gameObject.SetActive(true);
				BuyButton.gameObject.SetActive(true);
			} else {
				if (ShopHandler.currentCat == ShopCat.tea) {
					ToolText.text = "Tea";
					ToolText.gameObject.SetActive(true);
					InfoText.text = ShopHandler.info;
					InfoText.gameObject.SetActive(true);
					Arrow.gameObject.SetActive(true);
					BuyButton.gameObject.SetActive(true);
				} else {
					if (ShopHandler.currentCat == ShopCat.dress) {
						ToolText.text = "Dress";
						ToolText.gameObject.SetActive(true);
						InfoText.text = ShopHandler.info;
						InfoText.gameObject.SetActive(true);
						Arrow.gameObject.SetActive(true);
						BuyButton.gameObject.SetActive(true);
					}
				}
			}
		}
	}
	
	void GUIOff () {
		// Runs last, so it hides the whole set in the same frame the last view closes.
		if (!FridgeHandler.isFridge && !StoveHandler.isStove && !WardrobeHandler.isWardrobe && !ShopHandler.isShop) {
			ToolText.gameObject.SetActive(false);
			InfoText.gameObject.SetActive(false);
			Arrow.gameObject.SetActive(false);
			Arrow2.gameObject.SetActive(false);
			EatButton.gameObject.SetActive(false);
			DrinkButton.gameObject.SetActive(false);
			BuyButton.gameObject.SetActive(false);
			FoodButton.gameObject.SetActive(false);
			TeaButton.gameObject.SetActive(false);
			DressButton.gameObject.SetActive(false);
		}
	}
}
