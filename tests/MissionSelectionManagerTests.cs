/*
 * These tests drive the mission briefing from the main menu by opening a level with its level
 * button, pressing briefing buttons, and checking the saved PlayerPrefs values along with the text
 * and active state of UI objects. Each test begins with ToMenu or ToMission, so the values it
 * starts from come from the GameTest setup: five grenades, five health kits, MP5 as primary and
 * AS50 as secondary. The weapon slot shown on screen follows the saved weapon number minus one, so
 * MP5 (1) lights primaryWeapons[0] and AS50 (6) lights secondaryWeapons[5].
 */
using UnityEngine;
using Xunit;

public class MissionSelectionManagerTests : GameTest
{
    [Fact]
    public void TheBriefingShowsTheEquippedWeaponsAndSwitchSwapsThem()
    {
        ToMenu();
        Press<MainMenuManager>(menu => menu._LevelButton(1));
        Assert.Equal("Mission 1", Text("missionNumberText"));
        Assert.Equal("Target Time: 4:30", Text("secondObjectiveText"));
        Assert.Equal(new[] { "5", "5" }, new[] { Text("grenadeAmountText"), Text("healthKitAmountText") });
        Assert.True(On("primaryWeapons[0]") && On("secondaryWeapons[5]"));

        // Switch swaps both the weapon names and their numbers, so AS50 (6) moves to primary and
        // shows in primaryWeapons[5], and the old slots turn off.
        Press<MissionSelectionManager>(briefing => briefing._SwitchButton());
        Assert.Equal("AS50", PlayerPrefs.GetString("PRIMARYEQUIPPEDWEAPON"));
        Assert.Equal("MP5", PlayerPrefs.GetString("SECONDARYEQUIPPEDWEAPON"));
        Assert.Equal(new[] { 6, 1 }, new[] { Pref("PRIMARYWEAPON"), Pref("SECONDARYWEAPON") });
        Assert.Equal("Secondary", Text("selectedWeaponText"));
        Assert.True(On("primaryWeapons[5]") && On("secondaryWeapons[0]"));
        Assert.False(On("primaryWeapons[0]") || On("secondaryWeapons[5]"));
        // A second press flips the label back, so the label toggles on each press.
        Press<MissionSelectionManager>(briefing => briefing._SwitchButton());
        Assert.Equal("Primary", Text("selectedWeaponText"));
    }

    [Fact]
    public void GrenadesCostCashAndKitsGoldElseTheShopOpens()
    {
        ToMenu();
        Press<MainMenuManager>(menu => menu._LevelButton(1));
        // The starting cash is not enough for a grenade, so the cash shop opens and the grenade
        // count stays at 5.
        Press<MissionSelectionManager>(briefing => briefing._BuyGrenadeButton());
        Assert.True(On("cashShopPanel"));
        Assert.Equal(5, Pref("GRENADE"));
        Press<MainMenuManager>(menu => menu._BackFromCashShopButton());
        PlayerPrefs.SetInt("CASH", 300);
        // With 300 cash the grenade is bought and cash falls to 0, so a grenade costs exactly 300.
        Press<MissionSelectionManager>(briefing => briefing._BuyGrenadeButton());
        Assert.Equal(new[] { 6, 0 }, new[] { Pref("GRENADE"), Pref("CASH") });
        Assert.Equal(new[] { "6", "0" }, new[] { Text("grenadeAmountText"), Text("cashText") });

        // Health kits are paid in gold, and the starting gold is short, so the gold shop opens
        // instead.
        Press<MissionSelectionManager>(briefing => briefing._BuyHealthKitButton());
        Assert.True(On("goldShopPanel"));
        Assert.Equal(5, Pref("HEALTHKIT"));
        Press<MainMenuManager>(menu => menu._BackFromGoldShopButton());
        PlayerPrefs.SetInt("GOLD", 30);
        // With 30 gold the kit is bought and gold falls to 0, so a kit costs exactly 30.
        Press<MissionSelectionManager>(briefing => briefing._BuyHealthKitButton());
        Assert.Equal(new[] { 6, 0 }, new[] { Pref("HEALTHKIT"), Pref("GOLD") });
        Assert.Equal("6", Text("healthKitAmountText"));
    }

    [Fact]
    public void MissionTwoOffersAFreeMK16ForOneMission()
    {
        ToMenu();
        // LEVEL-2 set to 1 unlocks mission 2, and without it the level button would not reach the
        // briefing.
        PlayerPrefs.SetInt("LEVEL-2", 1);
        Press<MainMenuManager>(menu => menu._LevelButton(2));
        // While the promotion panel is up, the primary weapon slot stays hidden.
        Assert.True(On("assualtPromotionPanel"));
        Assert.False(On("primaryWeapons[0]"));
        // The free offer equips MK16 (number 5, slot 4) at damage level 5 and sets
        // ASSUALTPROMOTION to 2.
        Press<MissionSelectionManager>(briefing => briefing._FreeButton());
        Assert.False(On("assualtPromotionPanel"));
        Assert.Equal("MK16", PlayerPrefs.GetString("PRIMARYEQUIPPEDWEAPON"));
        Assert.Equal(new[] { 5, 5, 2 }, new[] { Pref("PRIMARYWEAPON"), Pref("MK16DAMAGELEVEL"), Pref("ASSUALTPROMOTION") });
        Assert.True(On("primaryWeapons[4]"));
        Assert.Equal("Mission 2", Text("missionNumberText"));

        // Reloading the menu puts MP5 back as primary and deletes the saved previous weapon, so
        // the free MK16 lasts one mission only.
        LoadMenu();
        Assert.Equal("MP5", PlayerPrefs.GetString("PRIMARYEQUIPPEDWEAPON"));
        Assert.Equal(1, Pref("PRIMARYWEAPON"));
        Assert.False(PlayerPrefs.HasKey("PREVIOUSPRIMARYEQUIPPEDWEAPON"));
    }

    [Fact]
    public void MissionFiveShowsItsOfferOnceAndCloseKeepsTheWeapons()
    {
        ToMenu();
        // LEVEL-5 unlocks mission 5, which opens the sniper offer instead of the assault one.
        PlayerPrefs.SetInt("LEVEL-5", 1);
        Press<MainMenuManager>(menu => menu._LevelButton(5));
        Assert.True(On("sniperPromotionPanel"));
        // Closing the offer leaves AS50 as secondary, so nothing is equipped or lost.
        Press<MissionSelectionManager>(briefing => briefing._CloseButton());
        Assert.False(On("sniperPromotionPanel"));
        Assert.Equal("AS50", PlayerPrefs.GetString("SECONDARYEQUIPPEDWEAPON"));
        Assert.True(On("secondaryWeapons[5]"));
        Assert.Equal("Over 50% HP", Text("secondObjectiveText"));

        // Leaving and reopening mission 5 checks that the offer does not show a second time.
        Press<MissionSelectionManager>(briefing => briefing._BackToLevelSelection());
        Press<MainMenuManager>(menu => menu._LevelButton(5));
        Assert.False(On("sniperPromotionPanel"));
        Assert.True(On("secondaryWeapons[5]"));
    }

    [Fact]
    public void StartTakesFiveEnergyAndLoadsTheMission()
    {
        // Energy drops from its starting 80 to 75, the cost of one start.
        ToMission(1);
        Assert.Equal(75, Pref("ENERGY"));
        Assert.Equal("GamePlay", Scene);
        // Mission 1 starts with six enemies to kill.
        Assert.Equal("0/6", Text("enemyKilledText"));
        Assert.Equal("Over 60% HP", Text("thirdObjectiveText"));
    }

    [Fact]
    public void WithLessThanFiveEnergyStartDoesNothing()
    {
        ToMenu();
        // Four energy is one below the cost of a start.
        PlayerPrefs.SetInt("ENERGY", 4);
        Press<MainMenuManager>(menu => menu._LevelButton(1));
        Press<MissionSelectionManager>(briefing => briefing._StartButton());
        // One simulated second gives any delayed scene load time to happen before checking that
        // the scene stayed and no energy was taken.
        Host.Run(1f);
        Assert.Equal("MainMenu", Scene);
        Assert.Equal(4, Pref("ENERGY"));
        Assert.True(On("missionSelectionPanel"));
    }
}
