/*
 * Tests the weapon upgrade screen opened from the briefing for the equipped primary weapon, where
 * tabs select damage, burst, range or bullets. Each tab shows the price of its next step together
 * with a cash or gold icon, and the upgrade button spends that price to raise the saved level, or
 * opens the matching shop when funds fall short. A step already at level 5 shows as upgraded and
 * does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WeaponUpgradeManagerTests : GameTest
{
    // The briefing's upgrade button for the equipped primary weapon.
    static void Upgrade(string weapon)
    {
        // The weapon is saved before opening the briefing so the upgrade screen opens on it.
        PlayerPrefs.SetString("PRIMARYEQUIPPEDWEAPON", weapon);
        Press<MainMenuManager>(menu => menu._LevelButton(1));
        Press<MissionSelectionManager>(briefing => briefing._UpgradePrimaryWeaponButton());
    }

    [Fact]
    public void EachTabShowsThePriceAndCurrencyOfItsNextStep()
    {
        ToMenu();
        PlayerPrefs.SetInt("MP5RANGELEVEL", 5);
        Upgrade("MP5");
        Assert.Equal("MP5", Text("weaponNameText"));
        Assert.True(On("weapons[0]") && On("buttons[0]"));
        // The damage tab is selected first, and an MP5 at damage level 1 costs 600 cash to raise.
        Assert.Equal("600", Text("priceText"));
        Assert.True(On("cashImage"));
        Assert.False(On("goldImage"));
        // The damage bar reads level 1 out of 5.
        Assert.Equal("1/5", Obj("damageFillBar").transform.Find("Text").GetComponent<Text>().text);

        Press<WeaponUpgradeManager>(upgrade => upgrade._BurstButton());
        Assert.True(On("buttons[1]"));
        Assert.False(On("buttons[0]"));
        // Burst steps are paid in gold, 30 for the next one.
        Assert.Equal("30", Text("priceText"));
        Assert.True(On("goldImage"));
        Assert.False(On("cashImage"));

        // Range is already at level 5, so the tab shows upgraded and pressing upgrade leaves both
        // the level and the 200 cash unchanged.
        Press<WeaponUpgradeManager>(upgrade => upgrade._RangeButton());
        Assert.True(On("upgradedButton"));
        Assert.False(On("upgradeButton"));
        Press<WeaponUpgradeManager>(upgrade => upgrade._UpgradeButton());
        Assert.Equal(5, Pref("MP5RANGELEVEL"));
        Assert.Equal(200, Pref("CASH"));
    }

    [Fact]
    public void CashAndGoldStepsRaiseTheLevelElseTheirShopOpens()
    {
        ToMenu();
        PlayerPrefs.SetInt("CASH", 650);
        PlayerPrefs.SetInt("MP5BULLETSLEVEL", 3);
        PlayerPrefs.SetInt("GOLD", 30);
        Upgrade("MP5");
        Press<WeaponUpgradeManager>(upgrade => upgrade._UpgradeButton());
        // Spending 600 of the 650 cash raises damage from 1 to 2 and leaves 50.
        Assert.Equal(new[] { 2, 50 }, new[] { Pref("MP5DAMAGELEVEL"), Pref("CASH") });
        Assert.Equal("50", Text("cashText"));
        // The fill bar shows level over five: 2 / 5 = 0.4.
        Assert.Equal(0.4f, Obj("damageFillBar").GetComponent<Image>().fillAmount, 3);
        Assert.Equal("900", Text("priceText"));

        Press<WeaponUpgradeManager>(upgrade => upgrade._BulletButton());
        // Bullets go from 3 to 4 for the 30 gold, spending all of it, and the next step then costs
        // 40.
        Press<WeaponUpgradeManager>(upgrade => upgrade._UpgradeButton());
        Assert.Equal(new[] { 4, 0 }, new[] { Pref("MP5BULLETSLEVEL"), Pref("GOLD") });
        Assert.Equal("40", Text("priceText"));
        // With 0 gold the 40-gold step is refused, nothing changes, and the gold shop opens.
        Press<WeaponUpgradeManager>(upgrade => upgrade._UpgradeButton());
        Assert.Equal(new[] { 4, 0 }, new[] { Pref("MP5BULLETSLEVEL"), Pref("GOLD") });
        Assert.True(On("goldShopPanel"));
    }

    [Fact]
    public void AC46StepCostsThePriceItShows()
    {
        ToMenu();
        // C46 starts at damage level 0, whose step costs 600 cash.
        PlayerPrefs.SetInt("C46DAMAGELEVEL", 0);
        PlayerPrefs.SetInt("CASH", 599);
        Upgrade("C46");
        Assert.Equal("600", Text("priceText"));
        // 599 cash is one short, so the level and cash stay put and the cash shop opens.
        Press<WeaponUpgradeManager>(upgrade => upgrade._UpgradeButton());
        Assert.Equal(0, Pref("C46DAMAGELEVEL"));
        Assert.Equal(599, Pref("CASH"));
        Assert.True(On("cashShopPanel"));
        Press<MainMenuManager>(menu => menu._BackFromCashShopButton());
        PlayerPrefs.SetInt("CASH", 600);
        // Exactly 600 is enough: cash drops to 0, damage becomes 1, and the next step costs 1000.
        Press<WeaponUpgradeManager>(upgrade => upgrade._UpgradeButton());
        Assert.Equal(1, Pref("C46DAMAGELEVEL"));
        Assert.Equal(0, Pref("CASH"));
        Assert.Equal("1000", Text("priceText"));
    }
}
