/*
 * Drives GameManager through whole missions in the shared test host. Each test reaches a level
 * through GameTest's menu path, then calls what its buttons and gameplay events call, and checks
 * HUD objects, saved prefs, time scale and the host's logged lines. Kill and Stars serve the end
 * of a level: enemies are reported one frame at a time, and the three star objects are read back
 * in order. Level 1 completes after six kills, and levels 2 and 3 count eight, so the kill counts
 * below must match.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class GameManagerTests : GameTest
{
    static void Kill(int enemies)
    {
        // Each kill goes through Press, so a frame runs after every OnEnemyKilled call; a count of
        // zero or less reports nothing.
        for (int i = 0; i < enemies; i++) Press<GameManager>(game => game.OnEnemyKilled());
    }

    /// <summary>
    /// Built fresh on each read, so it shows the stars currently active and not a snapshot.
    /// </summary>
    static bool[] Stars => new[] { On("star_1"), On("star_2"), On("star_3") };

    [Fact]
    public void TheLevelSetsThePlaceEnemiesFogAndObjectives()
    {
        ToMission(3);
        Assert.Contains("analytics LevelStart V22Level=3", Host.Lines);
        Assert.Equal(3, Script<FPSPlayer>().transform.position.x);
        // The expected pitch is 100·sin(π/12), about 25.882, compared to three decimals.
        Assert.Equal(100 * (float)Math.Sin(Math.PI / 12), Script<SmoothMouseLook>().rotationX, 3);
        Assert.True(On("enemySpawners[2]") && On("environments[2]"));
        Assert.False(On("enemySpawners[0]") || On("environments[0]"));
        Assert.True(RenderSettings.fog);
        Assert.Equal(new[] { 1f, 1f, 1f, 0.02f }, new[] { RenderSettings.fogColor.r, RenderSettings.fogColor.b, RenderSettings.fogColor.a, RenderSettings.fogDensity });
        Assert.Equal("skyboxMaterials[2]", RenderSettings.skybox.name);
        Assert.Equal("0/8", Text("enemyKilledText"));
        Assert.Equal(new[] { "Mission Complete", "Target Time: 3:30", "4 HeadShots" },
            new[] { Text("firstObjectiveText"), Text("secondObjectiveText"), Text("thirdObjectiveText") });
    }

    [Fact]
    public void InPlayTheHudFollowsHeadShotsHealthKitsAndTheScope()
    {
        ToMission(1);
        Press<GameManager>(game => game.ShowHeadShotText());
        Assert.True(On("headShotText"));

        Script<FPSPlayer>().hitPoints = 40;
        Press<GameManager>(game => game.UpdatePlayerHealth(40));
        // Forty hit points give a fill of 0.4, so the bar is hit points over 100.
        Assert.Equal(0.4f, Obj("healthFillImage").GetComponent<Image>().fillAmount, 3);
        Press<GameManager>(game => game._HealthKitButton());
        Assert.Equal(100, Script<FPSPlayer>().hitPoints);
        Assert.Equal(1f, Obj("healthFillImage").GetComponent<Image>().fillAmount);
        // The starter bundle gives five kits, so one use leaves four in prefs and in the HUD text.
        Assert.Equal(4, Pref("HEALTHKIT"));
        Assert.Equal("4", Text("healthKitAmountText"));
        PlayerPrefs.SetInt("HEALTHKIT", 0);
        Script<FPSPlayer>().hitPoints = 40;
        // With no kits saved, the button leaves health at 40.
        Press<GameManager>(game => game._HealthKitButton());
        Assert.Equal(40, Script<FPSPlayer>().hitPoints);

        Script<PlayerWeapons>().currentWeapon = 7;
        Press<GameManager>(game => game.EnableScopeImage());
        Assert.True(On("scopeImage"));
        Assert.False(On("scopes[0]"));
        // Weapon 7 shows scope sprite 1 and weapon 10 below shows sprite 4, while the scope
        // overlay hides scopes[0].
        Assert.Equal("scopeSprites[1]", Obj("scopeSprite").GetComponent<Image>().sprite.name);
        Script<PlayerWeapons>().currentWeapon = 10;
        Press<GameManager>(game => game.EnableScopeImage());
        Assert.Equal("scopeSprites[4]", Obj("scopeSprite").GetComponent<Image>().sprite.name);
        Press<GameManager>(game => game.DiableScopeImage());
        Assert.False(On("scopeImage"));
        Assert.True(On("scopes[0]"));
    }

    [Fact]
    public void KillingEveryEnemyCompletesTheLevelWithRewardsTheNextLevelAndTheOffer()
    {
        ToMission(2);
        // Completion raises this counter from 2 to 3, and the assault promotion panel is shown.
        PlayerPrefs.SetInt("ASSUALTPROMOTION", 2);
        Script<GameManager>().headShots = 3;
        Kill(8);
        Assert.Equal("8/8", Text("enemyKilledText"));
        // The completion panel is only checked after two seconds of run time.
        Host.Run(2f);
        Assert.True(On("levelCompletePanel"));
        Assert.False(On("uiCanvas"));
        Assert.Equal(new[] { true, true, true }, Stars);
        Assert.Equal(3, Pref("LEVEL-2STAR"));
        // Starting from the bundle's 200 cash and 20 gold, the rewards of 170 and 7 give 370 and
        // 27, and level 3 is unlocked.
        Assert.Equal(new[] { 370, 27, 1 }, new[] { Pref("CASH"), Pref("GOLD"), Pref("LEVEL-3") });
        Assert.Equal(new[] { "170", "7" }, new[] { Text("cashRewardText"), Text("goldRewardText") });
        Assert.True(On("assualtPromotionPanel"));
        Assert.Equal(3, Pref("ASSUALTPROMOTION"));
        Assert.Contains("ad video", Host.Lines);
        Assert.Equal(0, Time.timeScale);
        // The store refuses both weapon purchases here, so neither weapon pref is set.
        Press<GameManager>(game => game.PurchaseUnlockMK16());
        Press<GameManager>(game => game.PurchaseUnlockDragonOv());
        Assert.Contains("purchase mk16 refused", Host.Lines);
        Assert.Contains("purchase dragonov refused", Host.Lines);
        Assert.Equal(new[] { 0, 0 }, new[] { Pref("MK16"), Pref("DragonOv") });
        Press<GameManager>(game => game._CloseButton());
        Assert.False(On("assualtPromotionPanel"));
    }

    [Fact]
    public void StarsFollowTheObjectivesAndTheSavedBestIsKept()
    {
        ToMission(2);
        // At 40 hit points with no head shots, only the first star is earned.
        Script<FPSPlayer>().hitPoints = 40;
        Kill(8);
        Host.Run(2f);
        Assert.Equal(new[] { true, false, false }, Stars);
        Assert.Equal(1, Pref("LEVEL-2STAR"));

        Press<GameManager>(game => game._RestartButton());
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("GamePlay", Scene);
        Script<GameManager>().headShots = 3;
        Script<FPSPlayer>().hitPoints = 40;
        Kill(8);
        Host.Run(2f);
        // Three head shots add the second star, but the lowered health still withholds the third.
        Assert.Equal(new[] { true, true, false }, Stars);

        Press<GameManager>(game => game._RestartButton());
        Script<FPSPlayer>().hitPoints = 40;
        Kill(8);
        Host.Run(2f);
        // A one-star run still shows two stars, and the saved best of 2 is not lowered.
        Assert.Equal(new[] { true, true, false }, Stars);
        Assert.Equal(2, Pref("LEVEL-2STAR"));
    }

    [Fact]
    public void PauseStopsTheClockAndResumeRestartsIt()
    {
        ToMission(1);
        Press<GameManager>(game => game._PauseButton());
        Assert.True(On("pausePanel"));
        Assert.Contains("ad video", Host.Lines);
        // Two hundred seconds pass while paused; the three stars after 95 more seconds show that
        // paused time is not counted.
        Host.Run(200f);
        Press<GameManager>(game => game._ResumeButton());
        Assert.True(On("gamePlayPanel") && On("uiCanvas"));
        Assert.False(On("pausePanel"));
        Host.Run(95f);
        Kill(6);
        Host.Run(2f);
        Assert.Equal(new[] { true, true, true }, Stars);

        // Cleared so that the saved three stars from the first run don't hide the result of the
        // second.
        PlayerPrefs.DeleteKey("LEVEL-1STAR");
        Press<GameManager>(game => game._RestartButton());
        Press<GameManager>(game => game._PauseButton());
        Press<GameManager>(game => game._ResumeButton());
        // About 101 seconds of play loses the third star that 95 seconds kept.
        Host.Run(101f);
        Kill(6);
        Host.Run(2f);
        Assert.Equal(new[] { true, true, false }, Stars);
    }

    [Fact]
    public void AFailCountsADeathThatTheNextCompletionReports()
    {
        ToMission(1);
        Advertisement.SetReadyForTest(false);
        // The death count is saved as soon as the coroutine starts, while the fail panel appears
        // only after half a second.
        Press<GameManager>(game => game.StartCoroutine(game.ShowLevelFail()));
        Assert.Equal(1, Pref("Death"));
        Host.Run(0.5f);
        Assert.True(On("levelFailPanel"));
        Assert.Contains("interstitial shown", Host.Lines);
        Assert.Equal(0, Time.timeScale);

        Press<GameManager>(game => game._RestartButton());
        Kill(6);
        // The completion after the restart reports the one saved death, then resets the count to
        // 0.
        Assert.Contains("analytics LevelComplete V22Level=1 Death=1", Host.Lines);
        Assert.Equal(0, Pref("Death"));
    }

    [Fact]
    public void QuitAndNextReturnToTheMenu()
    {
        ToMission(1);
        Press<GameManager>(game => game._QuitButton());
        Host.Frame();
        Assert.Equal("MainMenu", Scene);
        Assert.True(On("mainMenuPanel"));

        ToMissionFromMenu();
        // After a frame the menu opens level selection and clears the NEXTBUTTONPRESSED flag the
        // Next button set.
        Press<GameManager>(game => game._NextButton());
        Host.Frame();
        Assert.True(On("levelSelectionPanel"));
        Assert.Equal(0, Pref("NEXTBUTTONPRESSED"));
    }

    /// <summary>
    /// Starts from a menu that is already loaded, so it skips the splash and starter bundle and
    /// presses no Play button; level 1 must already be open.
    /// </summary>
    static void ToMissionFromMenu()
    {
        Press<MainMenuManager>(menu => menu._LevelButton(1));
        Press<MissionSelectionManager>(briefing => briefing._StartButton());
        Host.Run(1f);
    }
}
