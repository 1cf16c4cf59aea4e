/*
 * Checks a first start: the Init music plays, mainScene loads and the first-run money and meters
 * are shown.
 */
using Xunit;

public class StartTests
{
	[Fact]
	public void FirstStartShowsTheHallWithFirstRunMetersAndMusic () {
		Assert.Contains("sound: Init", Play.Start());
		string shown = Play.Do("show");
		foreach (string line in new[] { "level: mainScene", "moneyText: 50$", "healthBar: 80", "foodBar: 80", "happyBar: 70", "energyBar: 90", "cleanBar: 90" }) {
			Assert.Contains(line + "\n", shown);
		}
	}
}
