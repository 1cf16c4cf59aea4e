using UnityEngine;

public class JumpBooster : MonoBehaviour {
    //This sets the power of the booster
    public float JumpSpeed = 700f;
    //this method calculate if other object who enter into the boosters collider
    //will have the same tag as player then the objects rigidbody + up vector * boosters power
    //will get added to the speed of the object, so that the player will jump from the booster
    void OnTriggerEnter(Collider other)
    {
        // ForceMode.Force at a 0.02 s step: 700 on mass 1 gives 14 units/s upward.
        if (other.tag == "Player")
            other.rigidbody.AddForce(Vector3.up * JumpSpeed);
    }
}
