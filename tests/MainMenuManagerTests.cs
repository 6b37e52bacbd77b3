using UnityEngine;
using Xunit;

public class MainMenuManagerTests : GameTest
{
    [Fact]
    public void AFirstLaunchWritesTheDefaultsAndTheStarterBundleIsCollected()
    {
        ToMenu(collect: false);
        Assert.True(On("firstTimePanel"));
        Assert.Equal(new[] { 1, 1, 1, 6 }, new[] { Pref("MUSIC"), Pref("SOUND"), Pref("PRIMARYWEAPON"), Pref("SECONDARYWEAPON") });
        Assert.Equal("MP5", PlayerPrefs.GetString("PRIMARYEQUIPPEDWEAPON"));
        Press<MainMenuManager>(menu => menu._CollectFirstTimeRewardButton());
        Assert.False(On("firstTimePanel"));
        Assert.True(On("mainMenuPanel"));
        Assert.Equal(new[] { 200, 20, 5, 5, 80 }, new[] { Pref("CASH"), Pref("GOLD"), Pref("GRENADE"), Pref("HEALTHKIT"), Pref("ENERGY") });
        Assert.Equal(new[] { "200", "20", "80" }, new[] { Text("cashText"), Text("goldText"), Text("energyText") });
    }

    [Fact]
    public void ALockedLevelStaysShutAndAnOpenOneOpensItsBriefing()
    {
        ToMenu();
        Press<MainMenuManager>(menu => menu._PlayButton());
        Press<MainMenuManager>(menu => menu._LevelButton(3));
        Assert.True(On("levelSelectionPanel"));
        Assert.False(On("missionSelectionPanel"));
        PlayerPrefs.SetInt("LEVEL-3", 1);
        Press<MainMenuManager>(menu => menu._LevelButton(3));
        Assert.Equal(3, Pref("SELECTEDLEVELINDEX"));
        Assert.True(On("missionSelectionPanel"));
        Assert.Equal("Mission 3", Text("missionNumberText"));
        Assert.Equal("Target Time: 3:30", Text("secondObjectiveText"));
        Assert.Equal("4 HeadShots", Text("thirdObjectiveText"));
    }
}
