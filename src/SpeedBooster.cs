using UnityEngine;

public class SpeedBooster : MonoBehaviour {
    //way variable will determite the way object is moving
    public Vector3 Way;
 
    public float BoosterSpeed = 700f;
   
    //this method calculate if other object who enter into the boosters collider
    //will have the same tag as player then this player's speed / BoosterSpeed * Way the direction which player is moving will
    //be multiplied by this boosters speed which will add speed to the player
    void OnTriggerEnter(Collider other)
    {
        // Way's length scales the push: Way (2,0,0) pushes twice as hard as (1,0,0).
        if (other.tag == "Player")
            other.rigidbody.AddForce(Way * BoosterSpeed);
    }
}
