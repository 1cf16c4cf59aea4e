/*
 * Moves the view to a room when this object is tapped. On a new touch whose ray hits an object
 * with this object's name, it sets the camera and puo to the configured positions and Euler
 * rotations and records the room in Init.
 */
using UnityEngine;

public class RoomNavigation : MonoBehaviour {

	public GameObject mainCamera;
	public GameObject puo;
	public Vector3 camPos;
	public Vector3 puoPos;
	public Vector3 camRot;
	public Vector3 puoRot;
	public Rooms room;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		TapSelect();
	}

	void TapSelect(){
		// Taps are ignored while the room change timer is above 0 or any fridge, stove, wardrobe,
		// sleep, toilet, bath or shop flag is set.
		if (Init.roomChangeTimer > 0 || FridgeHandler.isFridge || StoveHandler.isStove || WardrobeHandler.isWardrobe
		    || SleepHandler.isSleep || ToiletHandler.isToilet || BathHandler.isBath || ShopHandler.isShop)
						return;
		
		foreach (Touch touch in Input.touches) {
			if(touch.phase == TouchPhase.Began){
				Ray ray = Camera.main.ScreenPointToRay(touch.position);
				RaycastHit hit;
				if(Physics.Raycast(ray,out hit)){
					if(hit.transform.name.CompareTo(this.transform.name) == 0){
						Init.roomChangeTimer = 10;
						mainCamera.transform.position = camPos;
						puo.transform.position = puoPos;
						mainCamera.transform.rotation = Quaternion.Euler(camRot);
						puo.transform.rotation = Quaternion.Euler(puoRot);
						Init.currentRoom = room;
					}
				}
			}
		}
	}
}
