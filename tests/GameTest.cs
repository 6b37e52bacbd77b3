using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does: its scenes, a reset engine without a prefs file, and
/// Preloader loaded.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Scenes.Register();
        Host.Reset();
        SceneManager.LoadScene("Preloader");
        Host.Frame();
    }

    // MainMenu after the splash, its Start run, and the starter bundle collected unless told not to.
    protected static void ToMenu(bool collect = true)
    {
        Host.Run(1.5f);
        Host.Frame();
        if (collect) Press<MainMenuManager>(menu => menu._CollectFirstTimeRewardButton());
    }

    // Another visit to the menu, its Start run.
    protected static void LoadMenu()
    {
        SceneManager.LoadScene("MainMenu");
        Host.Frame();
        Host.Frame();
    }

    // From the menu through level selection and the briefing's Start into the mission.
    protected static void ToMission(int level)
    {
        ToMenu();
        PlayerPrefs.SetInt("LEVEL-" + level, 1);
        Press<MainMenuManager>(menu => menu._PlayButton());
        Press<MainMenuManager>(menu => menu._LevelButton(level));
        Press<MissionSelectionManager>(briefing => briefing._StartButton());
        Host.Run(1f);
    }

    protected static T Script<T>() where T : Component =>
        Host.Objects.Select(go => go.GetComponent<T>()).First(script => script != null);

    // Calls what a button calls, then runs one frame.
    protected static void Press<T>(Action<T> press) where T : Component
    {
        press(Script<T>());
        Host.Frame();
    }

    protected static GameObject Obj(string name) => Host.Objects.First(go => go.name == name);
    protected static bool On(string name) => Obj(name).activeSelf;
    protected static string Text(string name) => Obj(name).GetComponent<Text>().text;
    protected static int Pref(string key) => PlayerPrefs.GetInt(key);
    protected static string Scene => SceneManager.GetActiveScene().name;
}
