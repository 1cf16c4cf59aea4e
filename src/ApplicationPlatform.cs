using UnityEngine;

public class ApplicationPlatform : MonoBehaviour
{
	// Show the joysticks only on Android
	void Start ()
	{
		if (name == "LeftJoystick" || name == "RightJoystick")
		{
			// Only enables; off Android the joystick textures keep their scene setting.
			if (Application.platform == RuntimePlatform.Android)
			{
				GetComponent<GUITexture>().enabled = true;
			}
		}
	}
}
