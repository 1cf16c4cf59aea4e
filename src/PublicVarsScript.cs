using UnityEngine;

/// <summary>
/// Holds the shared mute flag; Start resets it to false.
/// </summary>
public class PublicVarsScript : MonoBehaviour 
{
	public static bool isMute;
	
	// Use this for initialization
	void Start () 
	{
		isMute = false;  // Setting the Ismute to false on start.

		DontDestroyOnLoad(gameObject); // Will not allow to destroy this script on Level Load
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	
	}
	


}
