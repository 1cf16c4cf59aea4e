/*
 * Lets the player try on owned hats and glasses in the dressing room. Opening it, when neither
 * fridge nor stove is open, resets both choices to the None slot, sets MyItems.hatS and glassesS
 * to None and destroys every Dress-tagged object. NextHat and NextGlasses then cycle an index over
 * None plus each owned item, spawning the chosen dress through Items.SpawnDress and recording its
 * name.
 */
using UnityEngine;

public class WardrobeHandler : MonoBehaviour
{
    public static bool isWardrobe;
    public static string info;
    static int currentHat;
    static int currentGlasses;
    /// <summary>
    /// Only the latest spawned hat is tracked; NextHat destroys it before spawning another.
    /// </summary>
    static GameObject hatObject;
    static GameObject glassesObject;
    void Start()
    {
        isWardrobe = false;
        currentHat = 0;
        currentGlasses = 0;
        info = string.Empty;
    }
    void Update()
    {
        TapSelect();
    }
    void TapSelect()
    {
        if (Init.currentRoom != Rooms.dressingRoom)
        {
            return;
        }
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
                        if (isWardrobe)
                        {
                            // Closing clears info only; the spawned hat and glasses and the names
                            // in MyItems stay as chosen.
                            isWardrobe = false;
                            info = string.Empty;
                        }
                        else
                        {
                            if (!FridgeHandler.isFridge && !StoveHandler.isStove)
                            {
                                isWardrobe = true;
                                currentHat = 0;
                                currentGlasses = 0;
                                MyItems.hatS = "None";
                                MyItems.glassesS = "None";
                                DelDress();
                                // The message appears only when both lists are empty; otherwise
                                // info keeps its last value.
                                if(MyItems.hats.Count==0 && MyItems.glasses.Count == 0)
                                {
                                    info = "The wardrobe is empty!";
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Index 0 is the "None" slot and spawns no hat; index k shows hats[k - 1].
    /// </summary>
    static void SpawnHat()
    {
        if(currentHat==0)
        {
            Destroy(hatObject);
        }
        else
        {
            hatObject = Items.SpawnDress(MyItems.hats[currentHat - 1]);
        }
    }

    static void SpawnGlasses()
    {
        if (currentGlasses == 0)
        {
            Destroy(glassesObject);
        }
        else
        {
            glassesObject = Items.SpawnDress(MyItems.glasses[currentGlasses - 1]);
        }
    }

    /// <summary>
    /// There are Count + 1 slots: with 2 hats the index goes 0, 1, 2, then back to 0. Nothing
    /// changes when no hats are owned.
    /// </summary>
    public static void NextHat()
    {
        if (MyItems.hats.Count > 0)
        {
            Destroy(hatObject);
            currentHat++;
            if (currentHat > MyItems.hats.Count)
            {
                currentHat = 0;
            }
            SpawnHat();
            // The slot cycles None, each hat owned, then None again.
            MyItems.hatS = currentHat == 0 ? "None" : MyItems.hats[currentHat - 1].name;
        }
    }

    /// <summary>
    /// Same cycle as NextHat over MyItems.glasses, with glassesS holding the chosen name or None.
    /// </summary>
    public static void NextGlasses()
    {
        if (MyItems.glasses.Count > 0)
        {
            Destroy(glassesObject);
            currentGlasses++;
            if (currentGlasses > MyItems.glasses.Count)
            {
                currentGlasses = 0;
            }
            SpawnGlasses();
            MyItems.glassesS = currentGlasses == 0 ? "None" : MyItems.glasses[currentGlasses - 1].name;
        }
    }

    void DelDress()
    {
        GameObject[] allObjs = GameObject.FindGameObjectsWithTag("Dress");
        foreach(GameObject obj in allObjs)
        {
            Destroy(obj);
        }
    }
}
