/*
 * Lets the player pick and drink owned teas at the stove. A tap in the kitchen opens it, spawns
 * the first potion in MyItems.potions and shows its name and count in info. NextItem cycles
 * through the potions with wraparound, and Drink consumes the current one and applies its stat
 * deltas. All three share the static currentItem and currentObject, and each destroys the previous
 * potion object before spawning a new one.
 */
using UnityEngine;

public class StoveHandler : MonoBehaviour
{
    public static bool isStove;
    public static string info;
    static int currentItem;
    static GameObject currentObject;
    void Start()
    {
        isStove = false;
        info = string.Empty;
        currentItem = 0;
    }
    void Update()
    {
        TapSelect();
    }
    void TapSelect()
    {
        // Taps count only while Init.currentRoom is the kitchen.
        if(Init.currentRoom!= Rooms.kitchen)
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
                        if (isStove)
                        {
                            isStove = false;
                            Destroy(currentObject);
                        }
                        else
                        {
                            // The stove does not open while FridgeHandler.isFridge is set, but a
                            // closing tap is not blocked.
                            if (!FridgeHandler.isFridge)
                            {
                                isStove = true;
                                currentItem = 0;
                                // An empty potion list still opens the stove, showing a message
                                // and spawning no object.
                                if (MyItems.potions.Count == 0)
                                {
                                    info = "You do not have tea!";
                                }
                                else
                                {
                                    MyItems.potions[currentItem].SetPos();
                                    SpawnPotion();
                                    info = MyItems.potions[currentItem].name + " (" + MyItems.potions[currentItem].count + ")";
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    static void SpawnPotion()
    {
        currentObject = Items.SpawnPotion(MyItems.potions[currentItem], GameObject.Find("Inst").transform);
    }

    /// <summary>
    /// Wraps past the end: with 3 potions, currentItem 2 goes to 0. Does nothing when no potions
    /// are owned.
    /// </summary>
    public static void NextItem()
    {
        if (MyItems.potions.Count > 0)
        {
            Destroy(currentObject);
            currentItem++;
            if (currentItem >= MyItems.potions.Count)
            {
                currentItem = 0;
            }
            info = MyItems.potions[currentItem].name + " (" + MyItems.potions[currentItem].count + ")";
            MyItems.potions[currentItem].SetPos();
            SpawnPotion();
        }
    }

    /// <summary>
    /// Consumes one of the current tea and adds its stat deltas.
    /// </summary>
    public static void Drink()
    {
        if (MyItems.potions.Count == 0)
        {
            return;
        }
        // Stat deltas are read after the potion's Drink and before CheckPotion; the count and
        // index checks that follow handle whatever list CheckPotion leaves.
        MyItems.potions[currentItem].Drink();
        Destroy(currentObject);
        MyItems.health += MyItems.potions[currentItem].health;
        MyItems.happiness += MyItems.potions[currentItem].happiness;
        MyItems.cleanness += MyItems.potions[currentItem].cleaness;
        MyItems.tiredness += MyItems.potions[currentItem].tiredness;
        MyItems.CheckPotion();
        if (MyItems.potions.Count > 0)
        {
            // Keeps the same index unless it fell off the end: with 2 potions at index 1, if only
            // one remains, the index resets to 0.
            if (currentItem >= MyItems.potions.Count)
            {
                currentItem = 0;
            }
            info = MyItems.potions[currentItem].name + " (" + MyItems.potions[currentItem].count + ")";
            MyItems.potions[currentItem].SetPos();
            SpawnPotion();
        }
        else
        {
            info = "You do not have tea!";
        }
    }
}
