/*
 * Checks in-app purchases started from the menu buttons. Without Store.PayForTest every purchase
 * is refused and saved prefs stay as they were; after it, each product grants its amounts, which
 * are added to the starter bundle.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class IAPManagerTests : GameTest
{
    [Fact]
    public void TheStoreRefusesEveryPurchaseAndNothingIsGranted()
    {
        ToMenu();
        // Prefs are compared before and after the refused purchases.
        var before = Host.Prefs;
        Press<MainMenuManager>(menu => menu._CashBundle01());
        Press<MainMenuManager>(menu => menu._GoldBundle03());
        Press<MainMenuManager>(menu => menu._UnlockAllLevels());
        Press<MainMenuManager>(menu => menu._MegaPack());
        Assert.Contains("purchase cashbundle01 refused", Host.Lines);
        Assert.Contains("purchase megapack refused", Host.Lines);
        Assert.Equal(before, Host.Prefs);
    }

    [Fact]
    public void APaidPurchaseGrantsItsProductAndRefreshesTheMenu()
    {
        ToMenu();
        Store.PayForTest();
        Press<MainMenuManager>(menu => menu._CashBundle02());
        // 5200 is the bundle's 200 cash plus the 5000 this bundle grants, and the menu text
        // updates too.
        Assert.Equal(5200, Pref("CASH"));
        Assert.Equal("5200", Text("cashText"));
        Press<MainMenuManager>(menu => menu._GoldBundle01());
        // 120 gold is the starter 20 plus 100.
        Assert.Equal(120, Pref("GOLD"));
        Press<MainMenuManager>(menu => menu._UnlockAllLevels());
        Assert.Equal(1, Pref("LEVEL-2"));
        Assert.Equal(1, Pref("LEVEL-30"));
        Press<MainMenuManager>(menu => menu._MegaPack());
        Assert.Equal(new[] { 1, 1, 1 }, new[] { Pref("MK16"), Pref("DragonOv"), Pref("ADSUNLOCK") });
    }
}
