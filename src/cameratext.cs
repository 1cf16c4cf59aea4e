using UnityEngine;

public class cameratext: MonoBehaviour
{

    private GameObject cameraObject;


    // Use this for initialization
    void Start()
    {
      

    }

    // Update is called once per frame
    void Update()
    {
      

        cameraObject=GameObject.Find("Camera");  
 
				// Shows the quaternion's y component, not an angle in degrees.
				guiText.text=cameraObject.transform.rotation.y.ToString();
    }
}
