using UnityEngine;
using Xunit;

public class MissionSelectionManagerTests : GameTest
{
    [Fact]
    public void StartTakesFiveEnergyAndLoadsTheMission()
    {
        ToMission(1);
        Assert.Equal(75, Pref("ENERGY"));
        Assert.Equal("GamePlay", Scene);
        Assert.Equal("0/6", Text("enemyKilledText"));
        Assert.Equal("Over 60% HP", Text("thirdObjectiveText"));
    }

    [Fact]
    public void WithLessThanFiveEnergyStartDoesNothing()
    {
        ToMenu();
        PlayerPrefs.SetInt("ENERGY", 4);
        Press<MainMenuManager>(menu => menu._LevelButton(1));
        Press<MissionSelectionManager>(briefing => briefing._StartButton());
        Host.Run(1f);
        Assert.Equal("MainMenu", Scene);
        Assert.Equal(4, Pref("ENERGY"));
        Assert.True(On("missionSelectionPanel"));
    }
}
