using UnityEngine;

public class cameratext: MonoBehaviour
{

    private GameObject ear;


    // Use this for initialization
    void Start()
    {
      

    }

    // Update is called once per frame
    void Update()
    {
      

        ear=GameObject.Find("Camera");  
 
				// Shows the quaternion's y component, not an angle in degrees.
				guiText.text=ear.transform.rotation.y.ToString();
    }
}
