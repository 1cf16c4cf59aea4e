/*
 * Moves any Player-tagged collider entering this trigger to Teleporter_Out's position and
 * rotation.
 */
using UnityEngine;

public class Teleporter : MonoBehaviour
{
	public Transform Teleporter_Out;

	void Start () {
	}

	void Update () {

	}


	void OnTriggerEnter (Collider other) {
		if (other.tag == "Player") {
			other.transform.position = Teleporter_Out.position;
			other.transform.rotation = Teleporter_Out.rotation;
		}

	}
}
