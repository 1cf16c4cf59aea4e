/*
 * Tests the item panels in the rooms: fridge, stove, shop and wardrobe. Enter starts the game
 * fresh, goes through a door and waits 0.2 s before any panel is tapped. A panel opens and closes
 * with taps on its object. The tests add items straight into the MyItems lists, then check
 * infoText and toolText in the shown output, the money and item lists, and the preview objects
 * that panels create. AssertPreview finds a preview by its "(Clone)" name and checks its parent.
 */
using UnityEngine;
using Xunit;

public class PanelTests
{
	static string Enter (string door) {
		Play.Start();
		return Play.Do("tap " + door, "wait 0.2");
	}

	static void AssertPreview (string prefab, string parent) {
		GameObject preview = GameObject.Find(prefab + "(Clone)");
		Assert.NotNull(preview);
		Assert.Equal(parent, preview.transform.parent.name);
	}

	[Fact]
	public void FridgeShowsFoodsAndEatingUsesThemUp () {
		Enter("KitchenDoor");
		// An empty fridge shows a message and no food; the next tap closes it, so the foods added
		// afterwards are picked up when it reopens.
		Assert.Contains("infoText: Fridge is empty!", Play.Do("tap Fridge", "show"));
		Play.Do("tap Fridge");
		MyItems.foods.Add(new Food { name = "Kiwi", count = 2, food = 15, health = 5 });
		MyItems.foods.Add(new Food { name = "Apple", count = 1, food = 10, health = 5 });
		MyItems.food = 10;
		MyItems.health = 10;
		string shown = Play.Do("tap Fridge", "show");
		Assert.Contains("toolText: Fridge", shown);
		Assert.Contains("infoText: Kiwi (2)", shown);
		AssertPreview("kiwi", "Inst");
		Assert.Contains("infoText: Apple (1)", Play.Do("tap arrow", "show"));
		AssertPreview("apple", "Inst");
		Assert.Contains("infoText: Kiwi (2)", Play.Do("tap arrow", "show"));

		Assert.Contains("infoText: Kiwi (1)", Play.Do("tap eatButton", "show"));
		// Eating one Kiwi adds its food 15 and health 5: food goes from 10 to 25 and health from
		// 10 to 15.
		Assert.Equal(25, MyItems.food);
		Assert.Equal(15, MyItems.health);
		// Eating the last Kiwi removes that entry from the list, and the panel moves on to the
		// Apple.
		Assert.Contains("infoText: Apple (1)", Play.Do("tap eatButton", "show"));
		Assert.DoesNotContain("toolText", Play.Do("tap Fridge", "show"));
		Assert.Null(GameObject.Find("apple(Clone)"));
		Assert.Contains("infoText: Fridge is empty!", Play.Do("tap Fridge", "tap eatButton", "show"));
		Assert.Empty(MyItems.foods);
	}

	[Fact]
	public void StoveServesTeasAndAnEmptyStoveChangesNothing () {
		Enter("KitchenDoor");
		// Drinking with no tea changes nothing, and health stays at its first-run 80.
		Assert.Contains("infoText: You do not have tea!", Play.Do("tap Stove", "tap drinkButton", "show"));
		Assert.Equal(80, MyItems.health);
		Play.Do("tap Stove");
		MyItems.potions.Add(new Potion { name = "Relax Tea", count = 1, health = 1, happiness = 2, cleaness = 3, tiredness = 4 });
		MyItems.health = MyItems.happiness = MyItems.cleanness = MyItems.tiredness = 10;
		string shown = Play.Do("tap Stove", "show");
		Assert.Contains("toolText: Stove", shown);
		Assert.Contains("infoText: Relax Tea (1)", shown);
		AssertPreview("Cup", "Inst");
		Assert.Contains("infoText: You do not have tea!", Play.Do("tap drinkButton", "show"));
		// Each stat gains the tea's value on top of 10: health 1, happiness 2, cleanness 3,
		// tiredness 4.
		Assert.Equal(new[] { 11, 12, 13, 14 }, new[] { MyItems.health, MyItems.happiness, MyItems.cleanness, MyItems.tiredness });
		Assert.Empty(MyItems.potions);
	}

	[Fact]
	public void ShopSellsFoodAndTeaForWhatMoneyThereIs () {
		Enter("ShopDoor");
		string shown = Play.Do("tap Shop", "show");
		Assert.Contains("foodButton", shown);
		Assert.Contains("teaButton", shown);
		Assert.Contains("dressButton", shown);
		Assert.Contains("infoText: Banana (7$)", Play.Do("tap foodButton", "show"));
		AssertPreview("banana", "Inst");
		Play.Do("tap buyButton", "tap buyButton");
		// Two bananas at 7$ each take the first-run 50$ down to 36$, and they stack into one entry
		// with a count of 2.
		Assert.Equal(36, MyItems.money);
		Assert.Equal("Banana", MyItems.foods[0].name);
		Assert.Equal(2, MyItems.foods[0].count);
		Assert.Contains("infoText: Kiwi (5$)", Play.Do("tap arrow", "show"));

		Assert.DoesNotContain("infoText", Play.Do("wait 0.2", "tap Shop", "show"));
		Assert.Contains("infoText: Funny Tea (60$)", Play.Do("tap Shop", "tap teaButton", "show"));
		Play.Do("tap buyButton");
		// With 36$ the 60$ tea can't be bought, so money and potions stay as they are; exactly 60$
		// is enough.
		Assert.Equal(36, MyItems.money);
		Assert.Empty(MyItems.potions);
		MyItems.money = 60;
		Play.Do("tap buyButton");
		Assert.Equal(0, MyItems.money);
		Assert.Equal(100, MyItems.potions[0].happiness);
	}

	[Fact]
	public void ABoughtDressLeavesTheCatalogueAndTheShownOneIsBoughtNext () {
		Enter("ShopDoor");
		MyItems.money = 1000;
		Assert.Contains("infoText: Hat2 (400$)", Play.Do("tap Shop", "tap dressButton", "show"));
		// Buying removes Hat2 from Items.allDress, so the panel shows the next dress, Hat3.
		Assert.Contains("infoText: Hat3 (500$)", Play.Do("tap buyButton", "show"));
		Assert.DoesNotContain(Items.allDress, d => d.name == "Hat2");
		Play.Do("tap buyButton");
		Assert.Equal(100, MyItems.money);
		Assert.Equal(new[] { "Hat2", "Hat3" }, MyItems.hats.ConvertAll(d => d.name));
		Play.Do("key Escape");
		Play.Restart();
		Play.Do("wait 0.02");
		// After the restart, the catalogue still lacks the two hats that were bought.
		Assert.Equal(new[] { "Hat1", "Glasses1", "Glasses2", "Glasses3" }, Items.allDress.ConvertAll(d => d.name));

		MyItems.money = 1500;
		Play.Do("tap ShopDoor", "wait 0.2", "tap Shop", "tap dressButton", "tap buyButton", "tap buyButton", "tap buyButton", "tap buyButton");
		// Four buys empty the four dresses left for exactly 1500$, and a fifth tap shows the
		// message.
		Assert.Contains("infoText: You have all dresses!", Play.Do("tap buyButton", "show"));
		Assert.Equal(0, MyItems.money);
		Assert.Equal(3, MyItems.glasses.Count);
	}

	[Fact]
	public void WardrobeCyclesNoneAndEachDressOwnedAndTheChoiceIsWornAfterARestart () {
		Enter("DressingRoomDoor");
		Assert.Contains("infoText: The wardrobe is empty!", Play.Do("tap Wardrobe", "show"));
		Play.Do("tap Wardrobe");
		MyItems.hats.Add(new Dress { name = "Hat1", isHat = true });
		MyItems.hats.Add(new Dress { name = "Hat3", isHat = true });
		MyItems.glasses.Add(new Dress { name = "Glasses2" });
		// arrow2 steps through the hats and arrow through the glasses, each starting from None;
		// the choices are kept in MyItems.hatS and glassesS.
		Play.Do("tap Wardrobe", "tap arrow2");
		Assert.Equal("Hat1", MyItems.hatS);
		AssertPreview("Hat1", "puoModel");
		Assert.Equal("Dress", GameObject.Find("Hat1(Clone)").tag);
		Play.Do("tap arrow2");
		Assert.Equal("Hat3", MyItems.hatS);
		Assert.Null(GameObject.Find("Hat1(Clone)"));
		Play.Do("tap arrow2");
		// After the last hat the cycle comes back to None, and no Dress-tagged object is left.
		Assert.Equal("None", MyItems.hatS);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Dress"));
		Play.Do("tap arrow");
		Assert.Equal("Glasses2", MyItems.glassesS);

		Play.Do("tap Wardrobe", "key Escape");
		Play.Restart();
		// Glasses2, chosen before the save, is worn again after the restart, while the hat that
		// was set back to None is not.
		AssertPreview("Glasses2", "puoModel");
		Assert.Null(GameObject.Find("Hat3(Clone)"));
	}
}
