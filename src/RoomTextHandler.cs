using UnityEngine;

public class RoomTextHandler : MonoBehaviour {

	private GameObject[] texts;
	// Use this for initialization
	void Start () {
		// Collected once. FindGameObjectsWithTag skips inactive objects, so the texts must start
		// active.
		texts = GameObject.FindGameObjectsWithTag("DoorText");
	}
	
	// Update is called once per frame
	void Update () {
		if (Init.currentRoom == Rooms.hall) {
			foreach(GameObject current in texts)
				current.SetActive(true);
		} else {
			foreach(GameObject current in texts)
				current.SetActive(false);
		}
	}
}
