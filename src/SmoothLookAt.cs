/*
 * Turns this object each LateUpdate to face target, either easing toward it or snapping with
 * LookAt.
 */
using UnityEngine;

public class SmoothLookAt : MonoBehaviour 
{

    public Transform target;
    public float damping = 6.0f;
    public bool smooth = true;
  


    void Start () 
    {

        // Freezing rigidbody rotation keeps physics from fighting the scripted turning.
        if (rigidbody)
        {
            rigidbody.freezeRotation = true;
        }
        
    }
    

    void LateUpdate () 
    {

        if (target)
        {
            if (smooth) 
            {
                Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);             
                // The Slerp fraction is deltaTime*damping, e.g. 0.016*6 ≈ 0.1 of the remaining
                // angle per frame.
                transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime*damping);
            }
            else
            {    
                transform.LookAt(target);
            }
        }
        
    }
    
    
    
}
