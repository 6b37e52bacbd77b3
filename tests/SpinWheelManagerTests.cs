/*
 * Tests the spin wheel: a free spin that starts a twelve-hour countdown stored in SPINTIME, and
 * paid spins that cost ten gold, stop on one of eight 45-degree slots and pay that slot's reward
 * when collected. Countdown cases are set up by writing a backdated SPINTIME and running one frame
 * so the timer text and FREESPIN are refreshed.
 */
using System;
using UnityEngine;
using Xunit;

public class SpinWheelManagerTests : GameTest
{
    [Fact]
    public void TheFreeSpinIsUsedAndComesBackAfterTwelveHours()
    {
        ToMenu();
        Press<MainMenuManager>(menu => menu._SpinWheelButton());
        // A free spin that is ready shows a zero countdown.
        Assert.Equal("00:00:00", Text("timeText"));
        Press<SpinWheelManager>(wheel => wheel._FreeButton());
        Assert.Equal(0, Pref("FREESPIN"));
        Assert.StartsWith("11:59:", Text("timeText"));
        // Backdating the spin by 2h15m leaves 12h minus 2h15m, that is 9h45m, minus the seconds
        // that have passed, so the text starts with "09:44:".
        PlayerPrefs.SetString("SPINTIME", DateTime.Now.AddHours(-2).AddMinutes(-15).ToString());
        Host.Frame();
        Assert.StartsWith("09:44:", Text("timeText"));
        // Once twelve hours have passed, the free spin becomes available again.
        PlayerPrefs.SetString("SPINTIME", DateTime.Now.AddHours(-12).ToString());
        Host.Frame();
        Assert.Equal(1, Pref("FREESPIN"));
    }

    [Fact]
    public void APaidSpinCostsTenGoldAndCollectPaysTheSlotItStoppedOn()
    {
        ToMenu();
        Press<MainMenuManager>(menu => menu._SpinWheelButton());
        Press<SpinWheelManager>(wheel => wheel._SpinButton());
        // The starting gold of 20 falls by the spin cost of 10.
        Assert.Equal(10, Pref("GOLD"));
        Assert.Equal("10", Text("goldText"));
        Host.Run(5.1f);
        Assert.True(On("rewardPanel"));

        // The slot is the wheel angle rounded to whole 45-degree steps, wrapped to 8 and counted
        // from 1: at 90 degrees it is 2 / 8 + 1 = 3? No, 90 / 45 = 2, 2 % 8 = 2, plus 1 gives slot
        // 2, which pays 5 GOLD.
        int prize = (int)Math.Round(Obj("wheel").transform.eulerAngles.z / 45) % 8 + 1;
        string[] rewards = { "ENERGY", "GOLD", "CASH", "GOLD", "GRENADE", "ENERGY", "CASH", "GRENADE" };
        int[] amounts = { 5, 5, 200, 5, 1, 5, 200, 1 };
        string key = rewards[prize - 1];
        // Each reward has its own panel, named by the lowercased key followed by "Panel".
        Assert.True(On(key.ToLower() + "Panel"));
        int before = Pref(key);
        Press<SpinWheelManager>(wheel => wheel._CollectButton());
        Assert.Equal(before + amounts[prize - 1], Pref(key));
        Assert.False(On("rewardPanel"));

        // Leaving mid-spin keeps what the spin cost, and the next spin still turns.
        PlayerPrefs.SetInt("GOLD", 20);
        Press<SpinWheelManager>(wheel => wheel._SpinButton());
        Press<MainMenuManager>(menu => menu._BackToMainMenu());
        Press<MainMenuManager>(menu => menu._SpinWheelButton());
        Press<SpinWheelManager>(wheel => wheel._SpinButton());
        Assert.Equal(0, Pref("GOLD"));
        Host.Run(5.1f);
        Assert.True(On("rewardPanel"));

        // Nine gold is one short of a spin, so no gold is taken and the gold shop opens.
        PlayerPrefs.SetInt("GOLD", 9);
        Press<SpinWheelManager>(wheel => wheel._SpinButton());
        Assert.Equal(9, Pref("GOLD"));
        Assert.True(On("goldShopPanel"));
    }
}
