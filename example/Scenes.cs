// The host's part: builds the objects that the game's three scenes hold, from code. Each script's
// public fields are filled with objects named after the field, one object per name in a scene, so
// that scripts naming the same panel share it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    // The lengths the scripts index.
    static readonly Dictionary<string, int> lengths = new Dictionary<string, int>
    {
        ["playerSpawnPoints"] = 30, ["enemySpawners"] = 30, ["environments"] = 7, ["skyboxMaterials"] = 3,
        ["scopeSprites"] = 5, ["scopes"] = 1, ["weapons"] = 10, ["buttons"] = 4,
        ["primaryWeapons"] = 10, ["secondaryWeapons"] = 10,
    };

    // Besides panels, stars and OFF buttons, these start switched off.
    static readonly string[] startOff =
    {
        "enemySpawners", "environments", "weapons", "primaryWeapons", "secondaryWeapons",
        "headShotText", "energyAnim", "scopeImage",
    };

    /// <summary>
    /// Holds one object per name for the scene being built. Begin empties it, and Fill and Obj hand
    /// back the object already under a name, which is how scripts naming the same panel share it.
    /// </summary>
    static Dictionary<string, GameObject> named;
    /// <summary>
    /// Names ending in "Panel" are parented here when no parent is given. BuildMainMenu sets it to
    /// Canvas; the other scenes leave it null, so their panels stay at the root.
    /// </summary>
    static Transform panelParent;

    public static void Register()
    {
        // Each builder runs only when the host loads that scene.
        Host.RegisterScene("Preloader", BuildPreloader);
        Host.RegisterScene("MainMenu", BuildMainMenu);
        Host.RegisterScene("GamePlay", BuildGamePlay);
    }

    static void BuildPreloader()
    {
        Begin();
        Add<Preloader>("Preloader");
        Obj("MusicController").AddComponent<AudioSource>();
        Add<MusicController>("MusicController");
        Add<GoogleMobileAdsManager>("GoogleMobileAdsManager");
        Add<UnityAdsManager>("UnityAdsManager");
        Add<IAPManager>("IAPManager");
        // Set after Add has filled the fields and before any Awake, since Awake waits until the
        // whole scene is built.
        Add<TargetFrame>("TargetFrame").rate = 60;
        Finish();
    }

    static void BuildMainMenu()
    {
        Begin();
        Obj("BackgroundMusic").AddComponent<AudioSource>();
        // Set before any panel is made, so every panel field filled below lands under Canvas.
        panelParent = Obj("Canvas").transform;
        Add<MainMenuManager>("Canvas");
        Add<MissionSelectionManager>("missionSelectionPanel");
        WeaponUpgradeManager upgrade = Add<WeaponUpgradeManager>("weaponUpgradePanel");
        // The bars are the objects Fill made for these Image fields. Each gets a child "Text" made
        // outside Obj, so it is not in named and Finish leaves it active.
        foreach (Image bar in new[] { upgrade.damageFillBar, upgrade.burstFillBar, upgrade.bulletFillBar, upgrade.rangeFillBar })
        {
            GameObject label = new GameObject("Text");
            label.AddComponent<Text>();
            label.transform.SetParent(bar.transform);
        }
        Add<WeaponShopManager>("weaponShopPanel");
        // spinWheelPanel ends in "Panel" and so goes under Canvas, and the wheel object is made as
        // its child.
        SpinWheelManager wheel = Add<SpinWheelManager>("wheel", Obj("spinWheelPanel"));
        // The wheel gets eight prizes, the numbers 1 to 8.
        wheel.prize = Enumerable.Range(1, 8).ToList();
        wheel.animationCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));
        Add<Rotate>("spinner", Obj("loadingPanel")).speed = 5;
        Finish();
    }

    static void BuildGamePlay()
    {
        Begin();
        GameManager game = Add<GameManager>("GameManager");
        // Fill gives the player field a component on an object named "player" but leaves that
        // component's own fields alone. Its PlayerWeaponsComponent is therefore added and linked
        // here.
        game.player.PlayerWeaponsComponent = game.player.gameObject.AddComponent<PlayerWeapons>();
        for (int i = 0; i < game.playerSpawnPoints.Length; i++)
        {
            // Spawn point i stands at x = i + 1 and is turned 30 degrees about y, so index 0 is at
            // (1, 0, 0) and index 29 at (30, 0, 0).
            game.playerSpawnPoints[i].transform.position = new Vector3(i + 1, 0, 0);
            game.playerSpawnPoints[i].transform.Rotate(0, 30, 0);
        }
        // The particle object is a child of levelCompletePanel. Add then finds it by name and puts
        // UnScaledTime on the same object.
        Obj("particles", game.levelCompletePanel).AddComponent<ParticleSystem>();
        Add<UnScaledTime>("particles");
        Finish();
    }

    static void Begin()
    {
        // A new dictionary per scene, since the previous scene's objects must not be handed out
        // again.
        named = new Dictionary<string, GameObject>();
        panelParent = null;
    }

    static void Finish()
    {
        foreach (KeyValuePair<string, GameObject> pair in named)
        {
            // The field part drops an index, so "weapons[3]" is checked as "weapons" against
            // startOff.
            string name = pair.Key, field = name.Split('[')[0];
            // Off are panels other than gamePlayPanel, names starting "star_" or ending
            // "OFFButton", and fields listed in startOff. For example, levelCompletePanel and
            // every environments[i] start off.
            bool off = (name.EndsWith("Panel") && name != "gamePlayPanel") || name.StartsWith("star_")
                || name.EndsWith("OFFButton") || startOff.Contains(field);
            // While the scene is building, SetActive sends no messages. Awake and OnEnable follow
            // afterwards for what is left active.
            pair.Value.SetActive(!off);
        }
    }

    static T Add<T>(string objectName, GameObject parent = null) where T : MonoBehaviour
    {
        T script = Obj(objectName, parent).AddComponent<T>();
        // Only public instance fields declared on T itself are filled; inherited ones keep their
        // defaults.
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            object value = Fill(field.FieldType, field.Name);
            // A null from Fill, as for numbers, strings and lists, leaves the field's own initial
            // value.
            if (value != null) field.SetValue(script, value);
        }
        return script;
    }

    static object Fill(Type type, string name)
    {
        if (type.IsArray)
        {
            // Each element is filled under its own name, "name[0]" to "name[n-1]", so every
            // element is a separate object. lengths supplies n by field name, and a name missing
            // there throws KeyNotFoundException.
            Array array = Array.CreateInstance(type.GetElementType(), lengths[name]);
            for (int i = 0; i < array.Length; i++) array.SetValue(Fill(type.GetElementType(), name + "[" + i + "]"), i);
            return array;
        }
        if (type == typeof(GameObject)) return Obj(name);
        if (typeof(Component).IsAssignableFrom(type))
        {
            GameObject go = Obj(name);
            // A component field reuses a component of that type already on the named object before
            // adding a new one.
            return go.GetComponent(type) ?? go.AddComponent(type);
        }
        // Sprites, materials and clips are blank named placeholders; a clip is named after its use.
        if (typeof(UnityEngine.Object).IsAssignableFrom(type)) return Activator.CreateInstance(type, name.Replace("AudioClip", "").Replace("Clip", ""));
        return null;
    }

    static GameObject Obj(string name, GameObject parent = null)
    {
        if (!named.TryGetValue(name, out GameObject go))
        {
            named[name] = go = new GameObject(name);
            // The parent is chosen only when the object is first made. A later call with another
            // parent returns the object where it already is.
            go.transform.SetParent(parent != null ? parent.transform : name.EndsWith("Panel") ? panelParent : null);
        }
        return go;
    }
}
