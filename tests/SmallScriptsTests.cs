/*
 * Covers the small scripts: the music controller staying a single instance across scenes, the
 * spinner rotation, the frame rate setup, and particles that keep running while time is frozen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SmallScriptsTests : GameTest
{
    [Fact]
    public void MusicControllerStaysOneInstanceAcrossScenes()
    {
        ToMission(1);
        MusicController first = MusicController.Instance;
        SceneManager.LoadScene("Preloader");
        // A frame lets the new scene's objects start, so a second MusicController would exist by
        // now if one were kept.
        Host.Frame();
        Assert.Single(Host.Objects, go => go.GetComponent<MusicController>() != null);
        Assert.Same(first, MusicController.Instance);
        Host.Lines.Clear();
        MusicController.Instance.PlayHeadShotSound();
        Assert.Equal(new[] { "sound headShot" }, Host.Lines);
    }

    [Fact]
    public void RotateTurnsItsSpeedEachFrame()
    {
        ToMenu();
        Obj("loadingPanel").SetActive(true);
        Host.Run(1f);
        // The expected angle assumes one simulated second steps 30 frames and the spinner turns 5
        // degrees on each.
        Assert.Equal(30 * 5, Obj("spinner").transform.eulerAngles.z);
    }

    [Fact]
    public void TargetFrameSetsTheRate()
    {
        Host.Frame();
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Equal(0, QualitySettings.vSyncCount);
    }

    [Fact]
    public void UnScaledTimeRunsTheParticlesWhileTimeIsFrozen()
    {
        ToMission(1);
        // Six kills clear mission 1, and two seconds later time scale is 0.
        for (int i = 0; i < 6; i++) Press<GameManager>(game => game.OnEnemyKilled());
        Host.Run(2f);
        Assert.Equal(0, Time.timeScale);
        float before = Script<ParticleSystem>().time;
        Host.Run(1f);
        // Particle time still advances by the full real second, to two decimals, although
        // timeScale is 0.
        Assert.Equal(before + 1f, Script<ParticleSystem>().time, 2);
    }
}
