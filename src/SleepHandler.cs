/*
 * Toggles sleeping when the player taps the object named like this one, moving puo between two
 * fixed poses. While asleep, it adds one to MyItems.tiredness every 10 seconds of game time.
 */
using UnityEngine;

public class SleepHandler : MonoBehaviour
{
    public GameObject puo;
    public static bool isSleep;
    float timer;
    void Start()
    {
    }

    void Update()
    {
        TapSelect();
        // timer is set 10 seconds ahead when sleep starts, so the first increment comes 10 seconds
        // in; each increment then pushes it another 10 seconds on.
        if(isSleep&&timer<Time.time)
        {
            timer = Time.time + 10;
            MyItems.tiredness++;
        }
    }

    /// <summary>
    /// No room or timer check gates this toggle.
    /// </summary>
    void TapSelect()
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
                        if(isSleep)
                        {
                            puo.transform.position = new Vector3(-1311, 6.6f, -778);
                            puo.transform.rotation = Quaternion.Euler(0, 0, 0);
                            isSleep = false;
                        }
                        else
                        {
                            puo.transform.position = new Vector3(-1251.049f, 20.32441f, -727.1534f);
                            puo.transform.rotation = Quaternion.Euler(0, 180, 0);
                            isSleep = true;
                            timer = Time.time + 10;
                        }
                    }
                }
            }
        }
    }
}
