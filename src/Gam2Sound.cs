using UnityEngine;

public class Gam2Sound : MonoBehaviour {

	float volume;

	// Use this for initialization
	void Start () {
		volume = audio.volume;
	}
	
	// Update is called once per frame
	void Update () {
		// Unmuting brings back the volume the source started with.
		if (Init.isMute) {
			audio.volume = 0;	
		} else {
			audio.volume = volume;
		}
	}
}
