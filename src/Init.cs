/*
 * Keeps shared state in static fields and survives scene loads. Each frame it counts
 * roomChangeTimer down to zero and keeps the background music playing unless muted.
 */
using UnityEngine;

public class Init : MonoBehaviour {

	public static int roomChangeTimer;
	public static int gameMoney;	
	public static Rooms currentRoom;
	public static Activity currentActivity;
	public static bool isMute;
	
	public AudioSource bgSound;
		
	// Use this for initialization
	void Start () {
		currentRoom = Rooms.hall;
		currentActivity = Activity.idle;
		roomChangeTimer = 0;
		DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		if (roomChangeTimer > 0) {
			roomChangeTimer--;
		}
		
		if (!isMute) {
			if (!bgSound.isPlaying) {
				bgSound.Play();
			}
		} else {
			bgSound.Stop();
		}
	}
}
