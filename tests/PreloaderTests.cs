/*
 * Checks that the preloader shows its activity indicator at once and switches to the main menu
 * scene after 1.4 and before 1.5 seconds of simulated time.
 */
using UnityEngine;
using Xunit;

public class PreloaderTests : GameTest
{
    [Fact]
    public void ShowsTheIndicatorAndOpensTheMainMenuAfterOneAndAHalfSeconds()
    {
        Assert.Contains("activity indicator", Host.Lines);
        Host.Run(1.4f);
        Assert.Equal("Preloader", Scene);
        Host.Run(0.1f);
        Assert.Equal("MainMenu", Scene);
    }
}
