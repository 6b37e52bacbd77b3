using UnityEngine;
using Xunit;

public class WeaponUpgradeManagerTests : GameTest
{
    // The briefing's upgrade button for the equipped primary weapon.
    static void Upgrade(string weapon)
    {
        PlayerPrefs.SetString("PRIMARYEQUIPPEDWEAPON", weapon);
        Press<MainMenuManager>(menu => menu._LevelButton(1));
        Press<MissionSelectionManager>(briefing => briefing._UpgradePrimaryWeaponButton());
    }

    [Fact]
    public void AC46StepCostsThePriceItShows()
    {
        ToMenu();
        PlayerPrefs.SetInt("C46DAMAGELEVEL", 0);
        PlayerPrefs.SetInt("CASH", 599);
        Upgrade("C46");
        Assert.Equal("600", Text("priceText"));
        Press<WeaponUpgradeManager>(upgrade => upgrade._UpgradeButton());
        Assert.Equal(0, Pref("C46DAMAGELEVEL"));
        Assert.Equal(599, Pref("CASH"));
        Assert.True(On("cashShopPanel"));
        Press<MainMenuManager>(menu => menu._BackFromCashShopButton());
        PlayerPrefs.SetInt("CASH", 600);
        Press<WeaponUpgradeManager>(upgrade => upgrade._UpgradeButton());
        Assert.Equal(1, Pref("C46DAMAGELEVEL"));
        Assert.Equal(0, Pref("CASH"));
        Assert.Equal("1000", Text("priceText"));
    }
}
