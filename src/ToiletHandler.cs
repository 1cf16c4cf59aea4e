/*
 * Starts a 10-second toilet visit when the player taps this object, moving puo to a fixed spot. A
 * check at the end of each Update ends the visit once the time is up, moves puo back and adds 30
 * to MyItems.cleanness.
 */
using UnityEngine;

public class ToiletHandler : MonoBehaviour
{
    public static bool isToilet;
    float timer;
    public GameObject puo;
    void Start()
    {
    }

    void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(touch.position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.transform.name.CompareTo(transform.name) == 0)
                    {
                        // A tap is ignored while a visit is running or while BathHandler.isBath is
                        // set.
                        if (!isToilet && !BathHandler.isBath)
                        {
                            puo.transform.position = new Vector3(-1844.036f, 29.53917f, -719.7413f);
                            isToilet = true;
                            timer = Time.time + 10;
                        }
                    }
                }
            }
        }
        if (isToilet && timer < Time.time)
        {
            isToilet = false;
            puo.transform.position = new Vector3(-1871, 6.6f, -778);
            MyItems.cleanness += 30;
        }
    }
}
