/*
 * Spins the coin each frame; when puoModel enters its trigger it plays a sound, hides and disables
 * itself, and adds one to Gui1.points.
 */
using UnityEngine;

public class Coins : MonoBehaviour {
	
	
	public float speed = 1;
	
	
	void Update () {
		transform.Rotate(new Vector3 (speed * Time.deltaTime, 0, 0));   
	}
	
	void OnTriggerEnter(Collider collider) { 
		switch (collider.gameObject.name) {
		case "puoModel":
			audio.Play ();
			GetComponent<MeshRenderer> ().enabled = false; 
			GetComponent<Collider> ().enabled = false;
			Gui1.points = Gui1.points + 1;
			break;
		}
	}
}
