/*
 * Exercises MainMenuManager in the menu scene: first-launch defaults and the starter bundle, panel
 * switching, sound settings, shops opened over other panels, energy purchases, the mega pack offer
 * and level locks. Most tests start from ToMenu with the bundle collected, so they begin with 200
 * cash, 20 gold, five grenades, five health kits and 80 energy. LoadMenu runs the menu's Start
 * again, which is where saved flags and counters such as COUNT and NEXTBUTTONPRESSED take effect.
 */
using UnityEngine;
using Xunit;

public class MainMenuManagerTests : GameTest
{
    [Fact]
    public void AFirstLaunchWritesTheDefaultsAndTheStarterBundleIsCollected()
    {
        // Left uncollected so the first-time panel can be seen and the defaults checked before any
        // rewards are added.
        ToMenu(collect: false);
        Assert.True(On("firstTimePanel"));
        Assert.Equal(new[] { 1, 1, 1, 6 }, new[] { Pref("MUSIC"), Pref("SOUND"), Pref("PRIMARYWEAPON"), Pref("SECONDARYWEAPON") });
        Assert.Equal("MP5", PlayerPrefs.GetString("PRIMARYEQUIPPEDWEAPON"));
        Press<MainMenuManager>(menu => menu._CollectFirstTimeRewardButton());
        Assert.False(On("firstTimePanel"));
        Assert.True(On("mainMenuPanel"));
        Assert.Equal(new[] { 200, 20, 5, 5, 80 }, new[] { Pref("CASH"), Pref("GOLD"), Pref("GRENADE"), Pref("HEALTHKIT"), Pref("ENERGY") });
        // The menu texts are refreshed when the bundle is collected, not only the prefs.
        Assert.Equal(new[] { "200", "20", "80" }, new[] { Text("cashText"), Text("goldText"), Text("energyText") });
    }

    [Fact]
    public void EachMenuButtonShowsItsPanelAndYesQuits()
    {
        ToMenu();
        Press<MainMenuManager>(menu => menu._SettingButton());
        Assert.True(On("settingPanel"));
        Assert.False(On("mainMenuPanel"));
        Press<MainMenuManager>(menu => menu._BackToMainMenu());
        Assert.True(On("mainMenuPanel"));
        Press<MainMenuManager>(menu => menu._WeaponShopButton());
        Assert.True(On("weaponShopPanel"));
        Press<MainMenuManager>(menu => menu._DailyBonusButton());
        Assert.True(On("dailyRewardPanel"));
        Assert.False(On("weaponShopPanel"));
        Press<MainMenuManager>(menu => menu._SpinWheelButton());
        Assert.True(On("spinWheelPanel"));
        Press<MainMenuManager>(menu => menu._PlayButton());
        Assert.True(On("levelSelectionPanel"));
        Press<MainMenuManager>(menu => menu._QuitButton());
        Assert.True(On("quitPanel"));
        // The quit panel alone doesn't quit; only Yes sets the host's quit flag.
        Assert.False(Host.HasQuit);
        Press<MainMenuManager>(menu => menu._YesButton());
        Assert.True(Host.HasQuit);
    }

    [Fact]
    public void MusicAndSoundSwitchesAreSavedAndHeard()
    {
        ToMenu();
        Press<MainMenuManager>(menu => menu._SettingButton());
        // Each switch is passed the object for its off state, then saves 0 and mutes the
        // background music.
        Press<MainMenuManager>(menu => menu._MusicButton(Obj("musicOFFButton")));
        Press<MainMenuManager>(menu => menu._SoundButton(Obj("soundOFFButton")));
        Assert.Equal(new[] { 0, 0 }, new[] { Pref("MUSIC"), Pref("SOUND") });
        Assert.True(Obj("BackgroundMusic").GetComponent<AudioSource>().mute);
        Host.Lines.Clear();
        Press<MainMenuManager>(menu => menu._BackToMainMenu());
        // With sound off, going back plays no button sound.
        Assert.DoesNotContain("sound button", Host.Lines);

        LoadMenu();
        // A fresh menu restores both off states from prefs, and pressing the same buttons again
        // turns them back on.
        Assert.True(On("musicOFFButton") && On("soundOFFButton"));
        Assert.True(Obj("BackgroundMusic").GetComponent<AudioSource>().mute);
        Press<MainMenuManager>(menu => menu._MusicButton(Obj("musicOFFButton")));
        Press<MainMenuManager>(menu => menu._SoundButton(Obj("soundOFFButton")));
        Assert.Equal(new[] { 1, 1 }, new[] { Pref("MUSIC"), Pref("SOUND") });
        Assert.False(Obj("BackgroundMusic").GetComponent<AudioSource>().mute);
        Assert.Contains("sound button", Host.Lines);
    }

    [Fact]
    public void AShopOverAPanelTurnsItsScriptOffUntilBack()
    {
        ToMenu();
        Press<MainMenuManager>(menu => menu._EnergyShopButton());
        Assert.True(On("energyShopPanel"));
        // The energy shop hides the character until its back button.
        Assert.False(On("character"));
        Press<MainMenuManager>(menu => menu._BackFromEnergyShopButton());
        Assert.False(On("energyShopPanel"));
        Assert.True(On("character"));

        Press<MainMenuManager>(menu => menu._LevelButton(1));
        Press<MainMenuManager>(menu => menu._CashShopButton());
        // A shop opened over the briefing disables MissionSelectionManager, and going back enables
        // it again while leaving the character hidden.
        Assert.False(Script<MissionSelectionManager>().enabled);
        Press<MainMenuManager>(menu => menu._BackFromCashShopButton());
        Assert.True(Script<MissionSelectionManager>().enabled);
        Assert.False(On("cashShopPanel"));
        Assert.False(On("character"));

        Press<MissionSelectionManager>(briefing => briefing._UpgradePrimaryWeaponButton());
        Press<MainMenuManager>(menu => menu._GoldShopButton());
        Assert.False(Script<WeaponUpgradeManager>().enabled);
        Assert.True(On("goldShopPanel"));
        Host.Lines.Clear();
        Press<MainMenuManager>(menu => menu._BackFromGoldShopButton());
        Assert.True(Script<WeaponUpgradeManager>().enabled);
        // Returning from the gold shop to the weapon upgrade screen requests a banner.
        Assert.Contains("banner requested", Host.Lines);
        Assert.False(On("goldShopPanel"));
    }

    [Fact]
    public void EnergyCostsFifteenGoldAndLeavesThePanelUnderneathWorkingElseTheGoldShopOpens()
    {
        ToMenu();
        PlayerPrefs.SetInt("LEVEL-2", 1);
        PlayerPrefs.SetInt("ASSUALTPROMOTION", 1);
        Press<MainMenuManager>(menu => menu._PlayButton());
        Press<MainMenuManager>(menu => menu._LevelButton(1));
        Press<MainMenuManager>(menu => menu._EnergyShopButton());
        Press<MainMenuManager>(menu => menu._BuyEnergyButton());
        // Twenty gold minus 15 leaves 5, and 80 energy plus 50 makes 130.
        Assert.Equal(new[] { 5, 130 }, new[] { Pref("GOLD"), Pref("ENERGY") });
        Assert.Equal("130", Text("energyText"));
        Assert.False(On("energyShopPanel"));
        Assert.True(On("mainMenuPanel"));
        Press<MainMenuManager>(menu => menu._PlayButton());
        Press<MainMenuManager>(menu => menu._LevelButton(2));
        Assert.Equal("Mission 2", Text("missionNumberText"));
        // The briefing for level 2 shows the default primary weapon 1 as primaryWeapons[0] and
        // secondary 6 as secondaryWeapons[5].
        Assert.True(On("primaryWeapons[0]") && On("secondaryWeapons[5]"));

        PlayerPrefs.SetInt("GOLD", 14);
        Press<MainMenuManager>(menu => menu._EnergyShopButton());
        Press<MainMenuManager>(menu => menu._BuyEnergyButton());
        // Fourteen gold is below the price, so nothing changes and the gold shop opens over the
        // energy shop.
        Assert.Equal(new[] { 14, 130 }, new[] { Pref("GOLD"), Pref("ENERGY") });
        Assert.True(On("goldShopPanel") && On("energyShopPanel"));
        Press<MainMenuManager>(menu => menu._BackFromGoldShopButton());
        // Back from the gold shop closes both panels.
        Assert.False(On("goldShopPanel") || On("energyShopPanel"));
    }

    [Fact]
    public void TheMegaPackIsOfferedOnTheEleventhVisitUnlessBothWeaponsAreOwned()
    {
        ToMenu();
        PlayerPrefs.SetInt("COUNT", 9);
        // Each menu start raises COUNT: from 9 it reaches 10 with no offer, and the next start
        // shows the pack and resets COUNT to 0.
        LoadMenu();
        Assert.False(On("megaPackPanel"));
        LoadMenu();
        Assert.True(On("megaPackPanel"));
        Assert.False(On("character"));
        Assert.Equal(0, Pref("COUNT"));
        Press<MainMenuManager>(menu => menu._CloseMegaPackPanel());
        Assert.False(On("megaPackPanel"));
        Assert.True(On("character"));

        PlayerPrefs.SetInt("COUNT", 10);
        PlayerPrefs.SetInt("MK16", 1);
        PlayerPrefs.SetInt("DragonOv", 1);
        LoadMenu();
        Assert.False(On("megaPackPanel"));
        // Owning both weapons skips the offer, so COUNT goes from 10 to 11 without a reset.
        Assert.Equal(11, Pref("COUNT"));
    }

    [Fact]
    public void AfterTheNextButtonTheMenuOpensLevelSelectionOnce()
    {
        ToMenu();
        PlayerPrefs.SetInt("NEXTBUTTONPRESSED", 1);
        LoadMenu();
        Assert.True(On("levelSelectionPanel"));
        // The flag is used once: cleared here, so the next menu start opens the main panel.
        Assert.Equal(0, Pref("NEXTBUTTONPRESSED"));
        LoadMenu();
        Assert.True(On("mainMenuPanel"));
        Assert.False(On("levelSelectionPanel"));
    }

    [Fact]
    public void RateMoreAndPrivacyOpenTheirAddressesAndShareSendsTheStorePage()
    {
        ToMenu();
        Press<MainMenuManager>(menu => menu._ShareButton());
        // Share logs the store page built from the application identifier as the host's last line.
        Assert.Equal("share https://play.google.com/store/apps/details?id=" + Application.identifier, Host.Lines[^1]);
        Press<MainMenuManager>(menu => menu._RateButton());
        Press<MainMenuManager>(menu => menu._MoreButton());
        Press<MainMenuManager>(menu => menu._PrivacyButton());
        Assert.Contains("url https://play.google.com/store/apps/details?id=" + Application.identifier, Host.Lines);
        Assert.Contains("url https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID", Host.Lines);
        Assert.Contains("url https://privacy.example/privacy-policy/", Host.Lines);
    }

    [Fact]
    public void ALockedLevelStaysShutAndAnOpenOneOpensItsBriefing()
    {
        ToMenu();
        Press<MainMenuManager>(menu => menu._PlayButton());
        Press<MainMenuManager>(menu => menu._LevelButton(3));
        // With LEVEL-3 unset, the button leaves level selection open and the briefing shut.
        Assert.True(On("levelSelectionPanel"));
        Assert.False(On("missionSelectionPanel"));
        PlayerPrefs.SetInt("LEVEL-3", 1);
        Press<MainMenuManager>(menu => menu._LevelButton(3));
        Assert.Equal(3, Pref("SELECTEDLEVELINDEX"));
        Assert.True(On("missionSelectionPanel"));
        Assert.Equal("Mission 3", Text("missionNumberText"));
        // The briefing shows the same level 3 objectives as the in-game HUD.
        Assert.Equal("Target Time: 3:30", Text("secondObjectiveText"));
        Assert.Equal("4 HeadShots", Text("thirdObjectiveText"));
    }
}
