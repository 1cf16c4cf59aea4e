/*
 * Runs a shop that opens and closes when the player taps the object whose name matches this one's,
 * and lets static callers browse and buy from the Items catalogues. Shop state lives in static
 * fields, so NextItem and Buy act on whatever category and index the last tap and calls left.
 * NextItem destroys the preview object, advances currentItem with wraparound, spawns the next item
 * and writes its name and price to info. Buy charges MyItems.money and records the item in the
 * MyItems lists. Buying a dress takes it out of allDress and calls NextItem to show what now
 * occupies its slot.
 */
using UnityEngine;

public enum ShopCat { nocat, food, tea, dress }
public class ShopHandler : MonoBehaviour
{
    /// <summary>
    /// True while the shop is open; only TapSelect toggles it.
    /// </summary>
    public static bool isShop;
    /// <summary>
    /// Public so other code can choose a category; while it is nocat, NextItem and Buy do nothing.
    /// </summary>
    public static ShopCat currentCat;
    /// <summary>
    /// The previewed item's spawned object, destroyed before each new spawn and when the shop
    /// closes.
    /// </summary>
    static GameObject currentObject;
    /// <summary>
    /// Index into the catalogue list of currentCat; reset to 0 on every open and close.
    /// </summary>
    static int currentItem;
    /// <summary>
    /// Holds the current item as name (price$), or a message; cleared when the shop closes.
    /// </summary>
    public static string info;
    void Start()
    {
        isShop = false;
        currentCat = ShopCat.nocat;
        info = string.Empty;
    }
    void Update()
    {
        TapSelect();
    }
    void TapSelect()
    {
        // Taps are ignored while Init.roomChangeTimer is still positive.
        if(Init.roomChangeTimer>0) { return; }
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(touch.position);
                RaycastHit hit;
                if(Physics.Raycast(ray, out hit))
                {
                    // A touch counts only if its raycast hits an object with the same name as this
                    // one, and each such touch toggles the shop.
                    if (hit.transform.name.CompareTo(transform.name) == 0)
                    {
                        if (isShop)
                        {
                            isShop = false;
                            info = string.Empty;
                            // When browsing dresses, every object tagged Dress is destroyed along
                            // with the preview.
                            if(currentCat==ShopCat.dress)
                            {
                                DelDress();
                            }
                            currentItem = 0;
                            Destroy(currentObject);
                            currentCat = ShopCat.nocat;
                        }
                        else
                        {
                            // Opening the shop destroys every Dress-tagged object in the scene
                            // before any dress preview is spawned.
                            DelDress();
                            isShop = true;
                            currentCat = ShopCat.nocat;
                            currentItem = 0;
                        }
                    }
                }
            }
        }
    }

    void DelDress()
    {
        GameObject[] allObjs = GameObject.FindGameObjectsWithTag("Dress");
        foreach (GameObject obj in allObjs)
        {
            Destroy(obj);
        }
    }

    /// <summary>
    /// Each branch shows the next item of its category. For example, with 3 foods and currentItem
    /// 2, the index becomes 3, wraps to 0, and allFood[0] is spawned under the object named Inst.
    /// </summary>
    public static void NextItem()
    {
        if(currentCat==ShopCat.food)
        {
            if(Items.allFood.Count>0)
            {
                Destroy(currentObject);
                currentItem++;
                if(currentItem>=Items.allFood.Count) { currentItem = 0; }
                Items.allFood[currentItem].SetPos();
                // Food and tea entries get SetPos before spawning; dresses skip it, and SpawnDress
                // is given no parent.
                currentObject = Items.SpawnFood(Items.allFood[currentItem], GameObject.Find("Inst").transform);
                info = Items.allFood[currentItem].name + " (" + Items.allFood[currentItem].price + "$)";
            }
        }
        else if(currentCat == ShopCat.tea)
        {
            if (Items.allTea.Count > 0)
            {
                Destroy(currentObject);
                currentItem++;
                if (currentItem >= Items.allTea.Count) { currentItem = 0; }
                Items.allTea[currentItem].SetPos();
                currentObject = Items.SpawnPotion(Items.allTea[currentItem], GameObject.Find("Inst").transform);
                info = Items.allTea[currentItem].name + " (" + Items.allTea[currentItem].price + "$)";
            }
        }
        else if(currentCat == ShopCat.dress)
        {
            if(Items.allDress.Count>0)
            {
                Destroy(currentObject);
                currentItem++;
                if (currentItem >= Items.allDress.Count) { currentItem = 0; }
                currentObject = Items.SpawnDress(Items.allDress[currentItem]);
                info = Items.allDress[currentItem].name + " (" + Items.allDress[currentItem].price + "$)";
            }
            else
            {
                info = "You have all dresses!";
            }
        }
    }

    /// <summary>
    /// Charges the price and adds the current item to the player's inventory. It does nothing if
    /// money is short, or once every dress is bought. Every branch indexes the catalogue with
    /// currentItem, so the category must hold that index.
    /// </summary>
    public static void Buy()
    {
        if (currentCat == ShopCat.food)
        {
            if (MyItems.money >= Items.allFood[currentItem].price)
            {
                MyItems.money -= Items.allFood[currentItem].price;
                bool owned = false;
                // Every entry whose name matches the catalogue item gets its count raised by one;
                // the loop does not stop at the first match.
                foreach (Food obj in MyItems.foods)
                {
                    if (Items.allFood[currentItem].name.CompareTo(obj.name) == 0)
                    {
                        owned = true;
                        obj.count++;
                    }
                }
                if (!owned)
                {
                    // A first purchase copies the catalogue entry field by field, including its
                    // count, into a new Food instead of adding the catalogue object itself.
                    Food food = new Food();
                    food.name = Items.allFood[currentItem].name;
                    food.count = Items.allFood[currentItem].count;
                    food.health = Items.allFood[currentItem].health;
                    food.food = Items.allFood[currentItem].food;

                    food.position = Items.allFood[currentItem].position;
                    food.rotation = Items.allFood[currentItem].rotation;
                    food.price = Items.allFood[currentItem].price;
                    MyItems.foods.Add(food);
                }
            }
        }
        else if (currentCat == ShopCat.tea)
        {
            if (MyItems.money >= Items.allTea[currentItem].price)
            {
                MyItems.money -= Items.allTea[currentItem].price;
                bool owned = false;
                // Same rule as food: matching potions are counted up, and otherwise a new Potion
                // copies the catalogue fields, stat deltas included.
                foreach (Potion obj in MyItems.potions)
                {
                    if (Items.allTea[currentItem].name.CompareTo(obj.name) == 0)
                    {
                        owned = true;
                        obj.count++;
                    }
                }
                if (!owned)
                {
                    Potion potion = new Potion();
                    potion.name = Items.allTea[currentItem].name;
                    potion.count = Items.allTea[currentItem].count;
                    potion.health = Items.allTea[currentItem].health;

                    potion.cleaness = Items.allTea[currentItem].cleaness;
                    potion.happiness = Items.allTea[currentItem].happiness;
                    potion.tiredness = Items.allTea[currentItem].tiredness;

                    potion.position = Items.allTea[currentItem].position;
                    potion.rotation = Items.allTea[currentItem].rotation;
                    potion.price = Items.allTea[currentItem].price;
                    MyItems.potions.Add(potion);
                }
            }
        }
        else if (currentCat == ShopCat.dress)
        {
            // The Count check stops a purchase once the last dress is gone.
            if (Items.allDress.Count > 0 && MyItems.money >= Items.allDress[currentItem].price)
            {
                MyItems.money -= Items.allDress[currentItem].price;
                // Bought dresses go to hats or glasses according to isHat, and only name, isHat
                // and price are copied.
                if (Items.allDress[currentItem].isHat)
                {
                    Dress dress = new Dress();
                    dress.name = Items.allDress[currentItem].name;
                    dress.isHat = true;
                    dress.price = Items.allDress[currentItem].price;
                    MyItems.hats.Add(dress);
                }
                else
                {
                    Dress dress = new Dress();
                    dress.name = Items.allDress[currentItem].name;
                    dress.isHat = false;
                    dress.price = Items.allDress[currentItem].price;
                    MyItems.glasses.Add(dress);
                }
                // Flags the catalogue for rebuilding and takes the dress out of it at once, so that
                // NextItem shows the dress after it at the index the rebuilt catalogue gives it.
                Items.updateDress = true;
                Items.allDress.RemoveAt(currentItem);
                // Worked case: with 3 dresses, buying index 2 leaves 2; currentItem drops to 1,
                // NextItem raises it to 2, and that wraps to 0. Buying index 0 gives -1, which
                // NextItem brings back to 0, showing the dress that moved there.
                currentItem--;
                NextItem();
            }
        }
    }
}
