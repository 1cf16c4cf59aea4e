using UnityEngine;

public class Gam2Sound : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The volume is only ever set to zero here, so unmuting does not bring it back.
		if (Init.isMute) {
			audio.volume = 0;	
		}
	}
}
