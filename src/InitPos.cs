using UnityEngine;

public class InitPos : MonoBehaviour {

	public GameObject puo;
	public GameObject mainCamera;	
	
	// Use this for initialization
	void Start () {	
		// Fixed start pose for the camera and puo in world coordinates, applied once when the
		// scene starts.
		mainCamera.transform.position = new Vector3(-1502, 47, -898);
		puo.transform.position = new Vector3(-1500, 6.6f, -778);
		mainCamera.transform.rotation = Quaternion.Euler(8.7f, 359.4f, 0);
		puo.transform.rotation = Quaternion.Euler(0, 0, 0);
		
	}

	// Update is called once per frame
	void Update () {
	
	}
}
