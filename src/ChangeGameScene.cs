using UnityEngine;

public class ChangeGameScene : MonoBehaviour {
	public string scene;
	bool changeScene;
	
	// Use this for initialization
	void Start () {
		changeScene = false;
	}
	
	// Update is called once per frame
	void Update () {
		TapSelect();
		if (changeScene) {
			// The load waits until saveGame is cleared again, so the save started by the tap can
			// finish first.
			if (!MyItems.saveGame) {
				changeScene = false;
				Application.LoadLevel(scene);
			}
		}
	}
	
	void TapSelect () {		
		// Switching scene is allowed only in the hall and costs 20 tiredness, so tiredness never
		// goes below 0 through this path.
		if (Init.currentRoom == Rooms.hall) {		
			if (MyItems.tiredness >= 20) {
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
							if (hitInfo.transform.name.CompareTo(name) == 0) {
								changeScene = true;
								MyItems.saveGame = true;
								MyItems.tiredness -= 20;
								MyItems.happiness += 20;
							}   
						}   	
					}
				}
			}
		}
	}
}
