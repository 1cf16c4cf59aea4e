using UnityEngine;

public class LevelName : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{
		// Shows the name of the scene that is currently loaded.
		GetComponent<TextMesh>().text = Application.loadedLevelName; 
		
	}
	

}
