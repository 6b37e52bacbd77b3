/*
 * Checks that the free cash, gold and energy buttons play a rewarded video and pay only the reward
 * that button flagged, and that with ADSUNLOCK set no ad is shown.
 */
using UnityEngine;
using Xunit;

public class UnityAdsManagerTests : GameTest
{
    [Fact]
    public void AWatchedRewardedVideoPaysTheFlaggedRewardOnce()
    {
        ToMenu();
        Press<MainMenuManager>(menu => menu._SpinWheelButton());
        Press<MainMenuManager>(menu => menu._FreeCashButton());
        Assert.Contains("ad rewardedVideo", Host.Lines);
        // The starting 200 cash doubles after the video.
        Assert.Equal(400, Pref("CASH"));
        Assert.Equal("400", Text("cashText"));
        Press<MainMenuManager>(menu => menu._FreeGoldButton());
        Press<MainMenuManager>(menu => menu._FreeEnergyButton());
        // Cash stays at 400 while gold goes from 20 to 25 and energy from 80 to 85, so each video
        // pays only its own reward.
        Assert.Equal(new[] { 400, 25, 85 }, new[] { Pref("CASH"), Pref("GOLD"), Pref("ENERGY") });
    }

    [Fact]
    public void WithAdsUnlockedTheFreeButtonShowsNoAd()
    {
        ToMenu();
        // With ads unlocked, the free button plays no video here and cash remains 200.
        PlayerPrefs.SetInt("ADSUNLOCK", 1);
        Press<MainMenuManager>(menu => menu._FreeCashButton());
        Assert.DoesNotContain("ad rewardedVideo", Host.Lines);
        Assert.Equal(200, Pref("CASH"));
    }
}
