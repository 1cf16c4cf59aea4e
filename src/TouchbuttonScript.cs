using UnityEngine;
public class TouchbuttonScript : MonoBehaviour 
{
	void Start () 
	{
	
	}
	// Update is called once per frame
	void Update () 
	{    
		
		
		// Android's back key arrives as Escape, so back quits.
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
		
		
		//Stop when no touches
		if (Input.touches.Length <= 0) 
	{
		//No input received 
	}
	else 
	{
		//Loop over the touches
		for (int i = 0; i < Input.touchCount; i++) 
		{
			if (guiText.HitTest(Input.GetTouch(i).position))   
			{         
				// Only a new touch loads level10.
				if (Input.GetTouch(i).phase == TouchPhase.Began)   
				{     
					Application.LoadLevel("level10");
				 
				}
			}
		}
	}
	
	}
}
