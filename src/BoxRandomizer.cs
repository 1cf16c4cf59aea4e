/*
 * Shuffles three boxes among the fixed x slots 500, 505 and 510 with a series of animated pair
 * swaps, driven by static flags that BoxGameHandler sets and reads. Once startMixing is raised,
 * Update picks a random number of swaps. For each swap, ChooseMove finds a pair sitting in
 * adjacent slots, and MoveLeftPair or MoveRightPair animates it one step per frame until it
 * reports done through endMove. endMixing is raised when the last swap is picked, and
 * BoxGameHandler.NewGame resets all of this state before the next round.
 */
using UnityEngine;

public class BoxRandomizer : MonoBehaviour {

	public GameObject box1;
	public GameObject box2;
	public GameObject box3;	
	public static bool startMixing;
	public static bool endMixing;
	/// <summary>
	/// Swaps left in this shuffle; it is 0 both before a shuffle starts and after the last swap is
	/// picked.
	/// </summary>
	public static int mixTime;
	public static int moveType;
	public static bool movePhase;
	/// <summary>
	/// True when no swap is animating, so the next Update may pick one.
	/// </summary>
	public static bool endMove;
	/// <summary>
	/// Distance in world units that the swap animation moves per frame.
	/// </summary>
	public static float speed;
 
	// Use this for initialization
	void Start () {
		startMixing = false;
		endMixing = false;
		movePhase = false;
		mixTime = 0;
		endMove = true;
		speed = 0.1f;
	}
	
	// Update is called once per frame
	void Update () {
		// Random.Range with ints excludes the upper bound, so a shuffle has 3 to 7 swaps. The
		// endMixing check keeps a finished shuffle from starting over while startMixing is still
		// true.
		if ((startMixing) && (!endMixing) && (mixTime == 0)) {
			mixTime = Random.Range(3, 8);
		}
		if  (((mixTime > 0) || (!endMove)) && (startMixing)) {	
			Debug.Log(moveType.ToString());
			// The frame that picks a swap moves nothing; the animation starts on the next frame.
			// Example with mixTime 3: the picks leave it at 2, 1, then 0. On the third pick
			// endMixing becomes true, yet that swap still runs to its end because endMove stays
			// false.
			if (endMove) {
				moveType = ChooseMove();	
				mixTime--;
				endMove = false;
				movePhase = false;
				if (mixTime <= 0) {
					endMixing = true;
				}
			} else {
				// Cases 1–6 swap the boxes in slots 500 and 505 with MoveLeftPair; cases 7–12 swap
				// slots 505 and 510 with MoveRightPair. The first box named sits in the lower slot.
				switch (moveType) {
					case 1 : {
						endMove = MoveLeftPair(box1, box2);
						break;
					}
					case 2 : {
						endMove = MoveLeftPair(box2, box1);
						break;
					}
					case 3 : {
						endMove = MoveLeftPair(box2, box3);
						break;
					}
					case 4 : {
						endMove = MoveLeftPair(box3, box2);
						break;
					}
					case 5 : {
						endMove = MoveLeftPair(box1, box3);
						break;
					}
					case 6 : {
						endMove = MoveLeftPair(box3, box1);
						break;
					}
					case 7 : {
						endMove = MoveRightPair(box1, box2);
						break;
					}
					case 8 : {
						endMove = MoveRightPair(box2, box1);
						break;
					}
					case 9 : {
						endMove = MoveRightPair(box2, box3);
						break;
					}
					case 10 : {
						endMove = MoveRightPair(box3, box2);
						break;
					}
					case 11 : {
						endMove = MoveRightPair(box1, box3);
						break;
					}
					case 12 : {
						endMove = MoveRightPair(box3, box1);
						break;
					}					
				}
			}
		}
	}
	
	bool MoveLeftPair (GameObject b1, GameObject b2) {
		// The swap runs in three phases. First b1 is lifted by speed until y reaches 3. Then b1
		// slides right and b2 left until b1 reaches x 505, which sets movePhase. Finally b1 is
		// lowered until y is 1. b2 never changes height, so b1 passes over it. With speed 0.2 that
		// is about 10 frames up, 25 sideways and 10 down.
		if ((b1.transform.position.y < 3f) && (!movePhase)) {
			b1.transform.position = new Vector3(b1.transform.position.x, b1.transform.position.y + speed, b1.transform.position.z);
		} else {
			if (movePhase) {
				b1.transform.position = new Vector3(b1.transform.position.x, b1.transform.position.y - speed, b1.transform.position.z);
				if(b1.transform.position.y <= 1f) {
					// Snapping to exact slot values removes floating-point drift, so the exact x
					// comparisons in ChooseMove keep matching.
					b1.transform.position = new Vector3(505, 1, b1.transform.position.z);
					b2.transform.position = new Vector3(500, 1, b2.transform.position.z);
					return true;
				}
			} else {
				if (b1.transform.position.x < 505) {
					b1.transform.position = new Vector3(b1.transform.position.x + speed, b1.transform.position.y, b1.transform.position.z);
					b2.transform.position = new Vector3(b2.transform.position.x - speed, b2.transform.position.y, b2.transform.position.z);
				} else {
					movePhase = true;
				}			
			}
		}
		return false;
	}
	
		bool MoveRightPair (GameObject b1, GameObject b2) {
		// Same three phases as MoveLeftPair, for the pair of slots 505 and 510.
		if ((b1.transform.position.y < 3f) && (!movePhase)) {
			b1.transform.position = new Vector3(b1.transform.position.x, b1.transform.position.y + speed, b1.transform.position.z);
		} else {
			if (movePhase) {
				b1.transform.position = new Vector3(b1.transform.position.x, b1.transform.position.y - speed, b1.transform.position.z);
				if(b1.transform.position.y <= 1f) {
					b1.transform.position = new Vector3(510, 1, b1.transform.position.z);
					b2.transform.position = new Vector3(505, 1, b2.transform.position.z);
					return true;
				}
			} else {
				if (b1.transform.position.x < 510) {
					b1.transform.position = new Vector3(b1.transform.position.x + speed, b1.transform.position.y, b1.transform.position.z);
					b2.transform.position = new Vector3(b2.transform.position.x - speed, b2.transform.position.y, b2.transform.position.z);
				} else {
					movePhase = true;
				}
			}
		}
		return false;
	}
	
	int ChooseMove () {
		bool exit = false;
		// exit is never set, so the loop ends only through a matching case, and the boxes must sit
		// exactly on the slot x values. Any such placement matches two of the twelve cases, one
		// per slot pair. For box1, box2 and box3 at 500, 505 and 510 these are cases 1 and 9, so
		// about one draw in six succeeds.
		while (!exit) {
			// Draws 1 to 12, since the upper bound is exclusive.
			int ret = Random.Range(1, 13);
			
			switch (ret) {
				case 1 : {
					if ((box1.transform.position.x == 500) && (box2.transform.position.x == 505)) {
						return ret;
					}
					break;
				}
				case 2 : {	
					if ((box2.transform.position.x == 500) && (box1.transform.position.x == 505)) {
						return ret;
					}
					break;
				}
				case 3 : {
					if ((box2.transform.position.x == 500) && (box3.transform.position.x == 505)) {
						return ret;
					}
					break;
				}
				case 4 : {
					if ((box3.transform.position.x == 500) && (box2.transform.position.x == 505)) {
						return ret;
					}
					break;					
				}
				case 5 : {
					if ((box1.transform.position.x == 500) && (box3.transform.position.x == 505)) {
						return ret;
					}
					break;
				}
				case 6 : {					
					if ((box3.transform.position.x == 500) && (box1.transform.position.x == 505)) {
						return ret;
					}
					break;
				}
				case 7 : {
					if ((box1.transform.position.x == 505) && (box2.transform.position.x == 510)) {
						return ret;
					}
					break;
				}
				case 8 : {
					if ((box2.transform.position.x == 505) && (box1.transform.position.x == 510)) {
						return ret;
					}
					break;
				}
				case 9 : {
					if ((box2.transform.position.x == 505) && (box3.transform.position.x == 510)) {
						return ret;
					}
					break;
				}
				case 10 : {
					if ((box3.transform.position.x == 505) && (box2.transform.position.x == 510)) {
						return ret;
					}
					break;
				}
				case 11 : {
					if ((box1.transform.position.x == 505) && (box3.transform.position.x == 510)) {
						return ret;
					}
					break;
				}
				case 12 : {			
					if ((box3.transform.position.x == 505) && (box1.transform.position.x == 510)) {
						return ret;
					}
					break;
				}
			}			
		}
		return 0;
	}
}
