using UnityEngine;

public class MuterScript : MonoBehaviour 
{
// Use this for initialization
	void Start () 
	{
	
	}

// Update is called once per frame
	void Update () 
	{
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
						// Acts on touch begin only, so a held finger flips mute once.
						if (Input.GetTouch(i).phase == TouchPhase.Began)   
						{    
							// Label, colour and flag change together so the text shows the state.
							if (!Init.isMute) 
							{
							guiText.text = "Mute ON";
							guiText.color = Color.green;
							Init.isMute = true;
							}				
							else
							{
							guiText.text = "Mute OFF";
							guiText.color = Color.red;
							Init.isMute = false; 
							}
						}
					}
			}
		}
	
	}
}
