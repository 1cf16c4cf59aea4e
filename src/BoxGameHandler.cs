/*
 * Runs a find-the-box round game: the puo object bobs up and down, BoxRandomizer then shuffles the
 * boxes, and a tap on a box decides the round. Control passes through static flags in
 * BoxRandomizer: when MovePuo finishes it raises startMixing, and TapSelect waits for endMixing. A
 * win adds 5 coins and starts a faster round after another bob. A loss shows Retry and Quit once
 * the bob ends; Retry restarts from zero coins, and Quit returns to mainScene carrying the coins.
 */
using UnityEngine;

public class BoxGameHandler : MonoBehaviour {	
	public GUIText point;
	public GameObject puo;
	GUIText retry;
	GUIText quit;
	bool puoMovesDown;
	bool movePuo;
	bool isWin;
	bool isGameOver;
	public static int coin;
	public AudioSource bgSound;
	
	// Use this for initialization
	void Start () {		
		retry = GameObject.Find("Retry").GetComponent<GUIText>();
		quit = GameObject.Find("Quit").GetComponent<GUIText>();
		retry.gameObject.SetActive(false);
		quit.gameObject.SetActive(false);
		puoMovesDown = false;
		coin = 0;
		if (!Init.isMute) {
			bgSound.Play();
		}		
		NewGame();
	}
	
	void Update () {
		if (movePuo) {
			movePuo = MovePuo();
			if (!movePuo) {
				BoxRandomizer.startMixing = true;	
			}
		}		
		TapSelect();
			// After a win, NewGame runs in the same frame the bob ends and clears isWin, so the
			// Retry/Quit touch block below only acts after a loss.
			if (isWin && !movePuo) {
				NewGame();
			} else if (isGameOver && !movePuo) {
				retry.gameObject.SetActive(true);	
				quit.gameObject.SetActive(true);
			}
		point.text = (coin.ToString() + " $");
		// страница обработки нажатий кнопок на Андроиде
		if (Input.touches.Length > 0) {
			// если игра окончена или выигран
			if (isWin || isGameOver) {
				if (!movePuo) {
					// узнаем количество прикосновений к экрану
					for (int i = 0; i < Input.touchCount; i++) {
						// если устройство коснулось экрана
						if (Input.GetTouch(i).phase == TouchPhase.Began) {
							if (retry.HitTest(Input.GetTouch(i).position)) {
								// Retry sets speed to 0.1 and NewGame then adds 0.1, so play
								// resumes at 0.2.
								coin = 0;
								BoxRandomizer.speed = 0.1f;
								NewGame();  
							}
							if (quit.HitTest(Input.GetTouch(i).position)) {
								Init.gameMoney = coin;
								Application.LoadLevel("mainScene");
						   	} 
						}
					}
				}
			}
		}
	}

	void NewGame() {
		movePuo = true;
		BoxRandomizer.startMixing = false;
		BoxRandomizer.endMixing = false;
		isWin = false;
		isGameOver = false;
		retry.gameObject.SetActive(false);	
		quit.gameObject.SetActive(false);
		BoxRandomizer.movePhase	= false;
		BoxRandomizer.mixTime = 0;
		BoxRandomizer.endMove = true;
		BoxRandomizer.speed += 0.1f;
	}
	
	bool MovePuo () {
		if (!puoMovesDown) {
			// The puo rises 0.03 per frame until y reaches 0.5, then falls until -0.5; only
			// reaching the bottom ends the bob and returns false.
			puo.transform.localPosition = new Vector3(puo.transform.localPosition.x, puo.transform.localPosition.y + 0.03f, puo.transform.localPosition.z);
			if (puo.transform.localPosition.y >= 0.5) {
				puoMovesDown = true;
			}
		} else {
			puo.transform.localPosition = new Vector3(puo.transform.localPosition.x, puo.transform.localPosition.y - 0.03f, puo.transform.localPosition.z);
			if (puo.transform.localPosition.y <= -0.5) {
				puoMovesDown = false;
				return false;
			}			
		}
		return true;
	}
	
	void TapSelect () {
		// страница обработки нажатий кнопок на Андроиде
		if (BoxRandomizer.endMixing && (!isWin) && (!isGameOver)) {
			// узнаем количество прикосновений к экрану
			foreach (Touch touch in Input.touches) {
				// если устройство коснулось экрана
				if (touch.phase == TouchPhase.Began) {
					// помещаем координаты нажатия в вектор
					Ray ray = Camera.main.ScreenPointToRay(touch.position);
					RaycastHit hitInfo;
					if (Physics.Raycast(ray, out hitInfo)) {
						// Only an object named exactly Box wins; a hit on any other collider
						// loses, and a ray that hits nothing changes nothing.
						if (hitInfo.transform.name.CompareTo("Box") == 0) {
							isWin = true;
							movePuo = true;
							coin += 5;
						} else {
							isGameOver = true;
							movePuo = true;
						}						
					}   	
				}
			}
		}	
	}
}
