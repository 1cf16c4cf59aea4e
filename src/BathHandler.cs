/*
 * A touch on this object moves puo to a fixed spot for 20 seconds, then puts it back and adds 50
 * to MyItems.cleanness.
 */
using UnityEngine;

public class BathHandler : MonoBehaviour
{
	public static bool isBath;
	float timer;
	public GameObject puo;

	void Start () {
	}

	void Update () {
	foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began)
			{
				Ray ray = Camera.main.ScreenPointToRay( touch.position);
				RaycastHit hit;
				// The flag checks ignore taps while a bath or ToiletHandler.isToilet is active, so
				// a second tap cannot restart the timer.
				if ((Physics.Raycast(ray, out hit)) && (hit.transform.name.CompareTo(transform.name) == 0) && !isBath && !ToiletHandler.isToilet)
				{
					puo.transform.position = new Vector3(-1940.891f, 8.69604f, -729.387f);
					isBath = true;
					timer = Time.time + 20;
				}
			}
		}

		if (isBath && timer < Time.time)
		{
			isBath = false;
			puo.transform.position = new Vector3(-1871f, 6.6f, -778f);
			MyItems.cleanness = MyItems.cleanness + 50;

		}
	}
}
