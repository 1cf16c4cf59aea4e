using UnityEngine;

/// <summary>
/// Trying on hats and glasses, each with its own index and spawned object. Only active in the
/// dressing room.
/// </summary>
public class WardrobeHandler : MonoBehaviour
{
    public static bool isWardrobe;
    public static string info;
    static int currentItem;
    static int currentItem2;
    static GameObject currentObject;
    static GameObject currentObject2;
    void Start()
    {
        isWardrobe = false;
        currentItem = 0;
        currentItem2 = 0;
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
                            isWardrobe = false;
                            info = string.Empty;
                        }
                        else
                        {
                            if (!FridgeHandler.isFridge && !StoveHandler.isStove)
                            {
                                isWardrobe = true;
                                currentItem = 0;
                                currentItem2 = 0;
                                // Opening resets both slots to "None" and clears spawned dresses,
                                // so selection restarts at index 0.
                                MyItems.hatS = "None";
                                MyItems.glassesS = "None";
                                DelDress();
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
    static void SpawnDress1()
    {
        if(currentItem==0)
        {
            Destroy(currentObject);
        }
        else
        {
            currentObject = Items.SpawnDress(MyItems.hats[currentItem - 1]);
        }
    }

    static void SpawnDress2()
    {
        if (currentItem2 == 0)
        {
            Destroy(currentObject2);
        }
        else
        {
            currentObject2 = Items.SpawnDress(MyItems.glasses[currentItem2 - 1]);
        }
    }

    public static void NextItem()
    {
        if (MyItems.hats.Count > 0)
        {
            Destroy(currentObject);
            currentItem++;
            if (currentItem > MyItems.hats.Count)
            {
                currentItem = 0;
            }
            SpawnDress1();
            // The slot cycles None, each hat owned, then None again.
            MyItems.hatS = currentItem == 0 ? "None" : MyItems.hats[currentItem - 1].name;
        }
    }

    public static void NextItem2()
    {
        if (MyItems.glasses.Count > 0)
        {
            Destroy(currentObject2);
            currentItem2++;
            if (currentItem2 > MyItems.glasses.Count)
            {
                currentItem2 = 0;
            }
            SpawnDress2();
            MyItems.glassesS = currentItem2 == 0 ? "None" : MyItems.glasses[currentItem2 - 1].name;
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
