/*
 * Runs a single gameplay level. On start it reads the selected level index from PlayerPrefs and
 * uses it to pick a time limit, place the player and camera at a spawn point, enable that level's
 * enemy spawner, set fog, skybox and environment, and fill in the mission labels. During play,
 * Update counts down remainingTime while no pause, fail or completion flag is set, and the public
 * members take in kills, head shots and health. When the kill count reaches totalEnemies,
 * ShowLevelComplete grades the run against the level's two extra objectives, writes stars,
 * currency and the next level's unlock to PlayerPrefs, then shows the completion panel and stops
 * time. ShowLevelFail and the button handlers switch panels, reset Time.timeScale and load scenes
 * asynchronously.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Analytics;
using System.Collections.Generic;
using System;

/// <summary>
/// Scene-level controller reached through the static Instance. Progress and inventory are kept in
/// PlayerPrefs rather than fields, under keys such as SELECTEDLEVELINDEX, CASH, GOLD, HEALTHKIT,
/// GRENADE, Death and the per-level LEVEL-n and LEVEL-nSTAR entries, so those values outlive scene
/// loads and restarts.
/// </summary>
public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Set by MakeSingleton during Awake. A second GameManager destroys its own GameObject instead
    /// of replacing this reference, so the first one registered stays in use.
    /// </summary>
    public static GameManager Instance;

    /// <summary>
    /// Panels toggled by ShowPanel and by the result flow. star_1 to star_3 are switched on by the
    /// star setters to show the rating. headShotText is switched on by ShowHeadShotText and is not
    /// switched off anywhere in this class.
    /// </summary>
    [Header("GameObject Properties")]
    public GameObject uiCanvas;
    /// <summary>
    /// Not switched off by ShowPanel, so it keeps its scene state while other panels are shown.
    /// _ResumeButton passes it to ShowPanel to make sure it is active again.
    /// </summary>
    public GameObject gamePlayPanel;
    public GameObject pausePanel;
    public GameObject levelCompletePanel;
    public GameObject levelFailPanel;
    public GameObject loadingPanel;
    /// <summary>
    /// The two promotion panels are activated after ShowPanel has run, so they sit on top of the
    /// completion panel. ShowPanel never touches them; only _CloseButton hides them.
    /// </summary>
    public GameObject assualtPromotionPanel;
    public GameObject sniperPromotionPanel;
    public GameObject star_1;
    public GameObject star_2;
    public GameObject star_3;
    public GameObject headShotText;

    [Header("Player Properties")]
    public FPSPlayer player;
    /// <summary>
    /// InitLevel writes its rotationX and rotationY so the view starts facing along the spawn
    /// point.
    /// </summary>
    public SmoothMouseLook fpsCamera;
    [HideInInspector]
    public int headShots;
    [HideInInspector]
    public int totalEnemies;
    [HideInInspector]
    public int enemyKilled;

    [Header("UI Text Properties")]
    public Text enemyKilledText;
    public Text healthKitAmountText;
    public Text grenadeAmountText;
    public Text firstObjectiveText;
    public Text secondObjectiveText;
    public Text thirdObjectiveText;
    public Text cashRewardText;
    public Text goldRewardText;

    [Header("Other UI Componentes")]
    public Image healthFillImage;
    /// <summary>
    /// EnableScopeImage and DiableScopeImage swap between this overlay and the objects in scopes.
    /// scopeSprites needs at least five entries, because weapons 6 to 10 index it from 0 to 4.
    /// </summary>
    public Image scopeImage;
    public Image scopeSprite;
    public Sprite[] scopeSprites;
    public GameObject[] scopes;


    /// <summary>
    /// Seconds allowed for the level, chosen by InitTime. It remains 0 for a level index with no
    /// case.
    /// </summary>
    private float totalTime;
    /// <summary>
    /// Counts down from totalTime in Update. A value at or above 0 when the last enemy dies counts
    /// as meeting the time objective in ShowLevelComplete.
    /// </summary>
    private float remainingTime;

    // Game Logic
    private bool isLevelPause;
    /// <summary>
    /// These two flags, together with isLevelPause, stop the countdown in Update. Nothing in this
    /// class clears them; a scene load creates a fresh component with all three false again.
    /// </summary>
    private bool isLevelComplete;
    private bool isLevelFail;

    // Adjustments of Level
    public Material[] skyboxMaterials;
    /// <summary>
    /// Indexed by location. InitLevel activates one of seven environments (indices 0 to 6) and
    /// assigns one of three skybox materials (indices 0 to 2). Nothing is deactivated here, so any
    /// environment already active in the scene stays visible alongside the chosen one.
    /// </summary>
    public GameObject[] environments;
    /// <summary>
    /// Both arrays are indexed by level number minus one, so they need 30 entries to cover levels 1
    /// to 30; level 1 uses entry 0 and level 30 uses entry 29.
    /// </summary>
    public GameObject[] playerSpawnPoints;
    public GameObject[] enemySpawners;
    /// <summary>
    /// Output target for ColorUtility.TryParseHtmlString in InitLevel, which is then copied into
    /// RenderSettings.fogColor.
    /// </summary>
    private Color newColor;

    [HideInInspector]
    public bool activateBulletTime;
    /// <summary>
    /// Copy of SELECTEDLEVELINDEX taken by InitLevel. The other methods read PlayerPrefs again
    /// instead of this field.
    /// </summary>
    private int currentLevel;
    
    /// <summary>
    /// Registering in Awake means Instance is already set when the Start methods of objects loaded
    /// with the scene run.
    /// </summary>
    void Awake()
    {
        MakeSingleton();
    }

    /// <summary>
    /// Order matters here. InitLevel must run before UpdateText, because it sets totalEnemies,
    /// which UpdateText shows as the denominator of the kill counter. InitTime must finish before
    /// the first Update so the countdown starts from the level's limit.
    /// </summary>
    void Start()
    {
        newColor = new Color();

        InitTime();
        InitLevel();
        InitMissions();
        UpdateText();
        // The LevelStart analytics event is sent only when the device reports some network
        // reachability, so offline starts are not recorded. The level index is sent under the
        // V22Level parameter.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("V22Level", PlayerPrefs.GetInt("SELECTEDLEVELINDEX"));
            AnalyticsEvent.Custom("LevelStart", parameters);
        }
    }

    /// <summary>
    /// Counts down only while the level is running. After completion, failure or pause the value is
    /// frozen, so ShowLevelComplete reads the time left at the final kill. Because the check
    /// happens before the subtraction, remainingTime can end slightly below zero: with 0.01 s left
    /// and a 0.02 s frame it becomes -0.01, and no further frames change it.
    /// </summary>
    void Update()
    {
        if (remainingTime >= 0 && !isLevelFail && !isLevelComplete && !isLevelPause)
        {
            remainingTime -= Time.deltaTime;
        }
    }

    /// <summary>
    /// Keeps the first registered instance. A later one destroys its whole GameObject, so any other
    /// components on that object are removed with it.
    /// </summary>
    void MakeSingleton()
    {
        if (Instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            Instance = this;
        }
    }

    /// <summary>
    /// Hides the HUD canvas and the pause, complete, fail and loading panels, then shows the
    /// requested one. The requested panel is activated last, so it ends up visible even though it
    /// may be one of those just hidden.
    /// </summary>
    void ShowPanel(GameObject panelToShow)
    {
        // Deactivate all panels
        uiCanvas.SetActive(false);
        pausePanel.SetActive(false);
        levelCompletePanel.SetActive(false);
        levelFailPanel.SetActive(false);
        loadingPanel.SetActive(false);

        // Activate selected panels
        panelToShow.SetActive(true);
    }

    /// <summary>
    /// Shows the scope overlay and hides every object in scopes, then picks the overlay sprite from
    /// the player's current weapon index.
    /// </summary>
    public void EnableScopeImage()
    {
        scopeImage.gameObject.SetActive(true);

        foreach(GameObject scope in scopes)
        {
            scope.SetActive(false);
        }

        // The sprite index is the weapon index minus 6; weapon 8, for example, selects
        // scopeSprites[2]. Weapons outside 6 to 10 have no case and no default, so the sprite
        // assigned by an earlier call stays.
        switch (player.PlayerWeaponsComponent.currentWeapon)
        {
            case 6:
                scopeSprite.sprite = scopeSprites[0];
                break;
            case 7:
                scopeSprite.sprite = scopeSprites[1];
                break;
            case 8:
                scopeSprite.sprite = scopeSprites[2];
                break;
            case 9:
                scopeSprite.sprite = scopeSprites[3];
                break;
            case 10:
                scopeSprite.sprite = scopeSprites[4];
                break;
        }
    }

    /// <summary>
    /// Reverses EnableScopeImage: hides the overlay and shows every object in scopes again. The
    /// sprite is left as it was, and the next EnableScopeImage call chooses it afresh.
    /// </summary>
    public void DiableScopeImage()
    {
        scopeImage.gameObject.SetActive(false);

        foreach (GameObject scope in scopes)
        {
            scope.SetActive(true);
        }
    }

    /// <summary>
    /// Maps the selected level to a time limit in seconds. Level 1 gets 100 s and levels 29 and 30
    /// get 700 s. Levels 8 to 10 share 480 s, and from level 11 to level 28 each level adds 10 s,
    /// from 500 to 670. An index outside 1 to 30, including the 0 that GetInt returns for a missing
    /// key, matches no case and leaves totalTime at 0, so the countdown drops below zero on the
    /// first frame.
    /// </summary>
    void InitTime()
    {
        switch (PlayerPrefs.GetInt("SELECTEDLEVELINDEX"))
        {
            case 1:
                totalTime = 100;
                break;
            case 2:
                totalTime = 120;
                break;
            case 3:
                totalTime = 180;
                break;
            case 4:
                totalTime = 240;
                break;
            case 5:
                totalTime = 300;
                break;
            case 6:
                totalTime = 360;
                break;
            case 7:
                totalTime = 420;
                break;
            case 8:
                totalTime = 480;
                break;
            case 9:
                totalTime = 480;
                break;
            case 10:
                totalTime = 480;
                break;
            case 11:
                totalTime = 500;
                break;
            case 12:
                totalTime = 510;
                break;
            case 13:
                totalTime = 520;
                break;
            case 14:
                totalTime = 530;
                break;
            case 15:
                totalTime = 540;
                break;
            case 16:
                totalTime = 550;
                break;
            case 17:
                totalTime = 560;
                break;
            case 18:
                totalTime = 570;
                break;
            case 19:
                totalTime = 580;
                break;
            case 20:
                totalTime = 590;
                break;
            case 21:
                totalTime = 600;
                break;
            case 22:
                totalTime = 610;
                break;
            case 23:
                totalTime = 620;
                break;
            case 24:
                totalTime = 630;
                break;
            case 25:
                totalTime = 640;
                break;
            case 26:
                totalTime = 650;
                break;
            case 27:
                totalTime = 660;
                break;
            case 28:
                totalTime = 670;
                break;
            case 29:
                totalTime = 700;
                break;
            case 30:
                totalTime = 700;
                break;
        }

        // Placed after the switch so remainingTime always starts equal to totalTime, whichever
        // case matched.
        remainingTime = totalTime;
    }

    /// <summary>
    /// Configures the scene for the selected level. Each case moves the player to
    /// playerSpawnPoints[level - 1], sets the camera rotation from that spawn point, enables
    /// enemySpawners[level - 1] and sets totalEnemies. It then applies the look shared by its
    /// location: fog with a fixed color or no fog, a skybox material and one environment object.
    /// Cases are grouped by location rather than by number. An unmatched index changes nothing and
    /// leaves totalEnemies at 0.
    /// </summary>
    void InitLevel()
    {
        // Kept in a field so the spawn point and spawner lookups below can index with currentLevel
        // - 1.
        currentLevel = PlayerPrefs.GetInt("SELECTEDLEVELINDEX");

        switch (currentLevel)
        {
            // ******** Location 1 **********

            case 2: // 2- The Rifleman
                // Level 2 reads entry 1. The arrays are therefore in level order, whatever
                // location a level belongs to.
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                // transform.rotation is a Quaternion, so .y and .x are quaternion components
                // between -1 and 1. Multiplied by 100, a component of 0.5 becomes 50. The y
                // component feeds rotationX and the x component feeds rotationY.
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                // Only the current level's spawner is switched on here; the others keep their
                // scene state.
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 8;

                // The fog color is parsed from a hex string into newColor and then handed to
                // RenderSettings. This location does not set fogDensity, so the scene's current
                // density applies.
                ColorUtility.TryParseHtmlString("#1C1A17FF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogColor = newColor;

                // Skybox material 0 is shared by locations 1, 4, 6 and 7.
                RenderSettings.skybox = skyboxMaterials[0];

                // Environment index i serves location i + 1 for all seven locations, so location 1
                // uses entry 0.
                environments[0].SetActive(true);
                break;

            // Same location setup as level 2. Level 8 reads entry 7 of both arrays and needs 12
            // kills.
            case 8:// 8- The Dust & Spirit
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 12;

                ColorUtility.TryParseHtmlString("#1C1A17FF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[0];

                environments[0].SetActive(true);
                break;
            // Level 15 reads entry 14 and needs 13 kills, with the same fog, skybox and
            // environment as the other location 1 levels.
            case 15: // 15- The Legacy
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 13;

                ColorUtility.TryParseHtmlString("#1C1A17FF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[0];

                environments[0].SetActive(true);
                break;
            // Level 22 reads entry 21 and needs 21 kills, the most of the four levels in this
            // location.
            case 22: // 22- The Steel Bastion
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 21;

                ColorUtility.TryParseHtmlString("#1C1A17FF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[0];

                environments[0].SetActive(true);
                break;

            // ******** Location 2 **********

            case 1: // 1- The Law
                // Location 2 has its own fog color string and uses index 1 for both the skybox and
                // the environment. Level 1 reads entry 0 of both arrays and needs 6 kills, the
                // fewest of any level.
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 6;

                ColorUtility.TryParseHtmlString("#585858FF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[1];

                environments[1].SetActive(true);
                break;
            // Level 9 reads entry 8 and needs 12 kills in the location 2 setup.
            case 9: // 9- The Uprising
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 12;
                
                ColorUtility.TryParseHtmlString("#585858FF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[1];

                environments[1].SetActive(true);
                break;
            // Level 16 reads entry 15 and needs 15 kills.
            case 16: // 16- The Binmen
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 15;

                ColorUtility.TryParseHtmlString("#585858FF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[1];

                environments[1].SetActive(true);
                break;
            // Level 23 reads entry 22 and needs 18 kills.
            case 23: // 23- The Revolution
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 18;

                ColorUtility.TryParseHtmlString("#585858FF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[1];

                environments[1].SetActive(true);
                break;

            // ******** Location 3 **********

            case 3: // 3- The Spy
                // Location 3 has its own fog color and is the only location whose cases also set
                // fogDensity, to 0.02. It uses skybox material 2, which location 5 shares, and
                // environment 2. Level 3 reads entry 2 and needs 8 kills.
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 8;

                ColorUtility.TryParseHtmlString("#FFFFFFFF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogDensity = 0.02f;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[2];

                environments[2].SetActive(true);
                break;
            // Level 10 reads entry 9 and needs 12 kills, with the same fog density and color as
            // the rest of location 3.
            case 10: // 10- The Defender
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 12;

                ColorUtility.TryParseHtmlString("#FFFFFFFF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogDensity = 0.02f;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[2];

                environments[2].SetActive(true);
                break;
            // Level 17 reads entry 16 and needs 18 kills.
            case 17: // 17- The Supporter
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 18;

                ColorUtility.TryParseHtmlString("#FFFFFFFF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogDensity = 0.02f;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[2];

                environments[2].SetActive(true);
                break;
            // Level 24 reads entry 23 and needs 8 kills, fewer than levels 10 and 17 in this
            // location.
            case 24: // 24- The Ambush
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 8;

                ColorUtility.TryParseHtmlString("#FFFFFFFF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogDensity = 0.02f;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[2];

                environments[2].SetActive(true);
                break;

            // ******** Location 4 **********

            case 4: // 4- The Rescue
                // Location 4 parses its own fog color string but uses skybox material 0 like
                // location 1, with environment 3. Level 4 reads entry 3 and needs 8 kills.
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 8;

                ColorUtility.TryParseHtmlString("#1F221CFF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[0];

                environments[3].SetActive(true);
                break;
            // Level 11 reads entry 10 and needs 13 kills.
            case 11: // 11- The Revenge
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 13;

                ColorUtility.TryParseHtmlString("#1F221CFF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[0];
                
                environments[3].SetActive(true);
                break;
            // Level 18 reads entry 17 and needs 14 kills.
            case 18: // 18- The Strength
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 14;

                ColorUtility.TryParseHtmlString("#1F221CFF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[0];

                environments[3].SetActive(true);
                break;
            // Level 25 reads entry 24 and needs 15 kills.
            case 25: // 25- The Resistence
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 15;

                ColorUtility.TryParseHtmlString("#1F221CFF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[0];

                environments[3].SetActive(true);
                break;


            // ******** Location 5 **********

            case 5: // 5- The Contractor
                // Location 5 parses the same fog color string as location 4 but uses skybox
                // material 2 and environment 4. Level 5 reads entry 4 and needs 8 kills.
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 8;

                ColorUtility.TryParseHtmlString("#1F221CFF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[2];

                environments[4].SetActive(true);
                break;
            // Level 12 reads entry 11 and needs 13 kills.
            case 12:// 12- The Iron Men
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 13;

                ColorUtility.TryParseHtmlString("#1F221CFF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[2];

                environments[4].SetActive(true);
                break;
            // Level 19 reads entry 18 and needs 15 kills.
            case 19: // 19- The Breakin
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 15;

                ColorUtility.TryParseHtmlString("#1F221CFF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[2];

                environments[4].SetActive(true);
                break;
            // Level 26 reads entry 25 and needs 25 kills.
            case 26: // 26- The Blood
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 25;

                ColorUtility.TryParseHtmlString("#1F221CFF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[2];

                environments[4].SetActive(true);
                break;

            // ******** Location 6 **********

            case 6: // 6- The Fight
                // Location 6 holds five levels (6, 13, 20, 27 and 29) and has its own fog color,
                // skybox material 0 and environment 5. Level 6 reads entry 5 and needs 8 kills.
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 8;

                ColorUtility.TryParseHtmlString("#41606CFF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[0];

                environments[5].SetActive(true);
                break;
            // Level 13 reads entry 12 and needs 13 kills.
            case 13: // 13- The Raid
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 13;

                ColorUtility.TryParseHtmlString("#41606CFF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[0];

                environments[5].SetActive(true);
                break;
            // Level 20 reads entry 19 and needs 19 kills.
            case 20: // 20 - The UPP
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 19;

                ColorUtility.TryParseHtmlString("#41606CFF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[0];

                environments[5].SetActive(true);
                break;
            // Level 27 reads entry 26 and needs 18 kills.
            case 27: // 27- The Escape
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 18;

                ColorUtility.TryParseHtmlString("#41606CFF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[0];

                environments[5].SetActive(true);
                break;
            // Level 29 reads entry 28 and needs 24 kills. It belongs to location 6, while level 28
            // belongs to location 7.
            case 29: // 29- The Border
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 24;

                ColorUtility.TryParseHtmlString("#41606CFF", out newColor);
                RenderSettings.fog = true;
                RenderSettings.fogColor = newColor;

                RenderSettings.skybox = skyboxMaterials[0];

                environments[5].SetActive(true);
                break;

            // ******** Location 7 **********

            case 7: // 7- The Commando
                // Location 7 turns fog off instead of setting a color, so newColor is not used. It
                // uses skybox material 0 and environment 6. Level 7 reads entry 6 and needs 10
                // kills.
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 10;
                
                RenderSettings.fog = false;
                RenderSettings.skybox = skyboxMaterials[0];

                environments[6].SetActive(true);
                break;
            // Level 14 reads entry 13 and needs 16 kills, with no fog.
            case 14:// 14- The Jungle
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 16;

                RenderSettings.fog = false;
                RenderSettings.skybox = skyboxMaterials[0];

                environments[6].SetActive(true);
                break;
            // Level 21 reads entry 20 and needs 21 kills.
            case 21:// 21- The Killer
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 21;

                RenderSettings.fog = false;
                RenderSettings.skybox = skyboxMaterials[0];

                environments[6].SetActive(true);
                break;
            // Level 28 reads entry 27 and needs 24 kills.
            case 28:// 28- The Occupation
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 24;

                RenderSettings.fog = false;
                RenderSettings.skybox = skyboxMaterials[0];

                environments[6].SetActive(true);
                break;
            // Level 30 reads entry 29, the highest index the spawn and spawner arrays must hold,
            // and needs 27 kills, the most of any level.
            case 30:// 30- The Rebellion
                player.transform.position = playerSpawnPoints[currentLevel - 1].transform.position;
                fpsCamera.rotationX = playerSpawnPoints[currentLevel - 1].transform.rotation.y * 100;
                fpsCamera.rotationY = playerSpawnPoints[currentLevel - 1].transform.rotation.x * 100;
                enemySpawners[currentLevel - 1].gameObject.SetActive(true);
                totalEnemies = 27;

                RenderSettings.fog = false;
                RenderSettings.skybox = skyboxMaterials[0];

                environments[6].SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Fills the three objective labels. The first is always the completion goal. The second and
    /// third name the two extra goals that ShowLevelComplete checks for the same level; level 2,
    /// for example, lists 60% HP and 3 head shots and is graded on hitPoints &gt;= 60 and headShots
    /// &gt;= 3. An index with no case leaves the second and third labels as they were in the scene.
    /// </summary>
    void InitMissions()
    {
        firstObjectiveText.text = "Mission Complete";

        // The label wording differs between levels, with a colon before the time up to level 10
        // and an arrow from level 11 on. These are display strings only; no grading code reads
        // them.
        switch (PlayerPrefs.GetInt("SELECTEDLEVELINDEX"))
        {
            case 1:
                secondObjectiveText.text = "Target Time: 4:30";
                thirdObjectiveText.text = "Over 60% HP";
                break;

            case 2:
                secondObjectiveText.text = "Over 60% HP";
                thirdObjectiveText.text = "3 HeadShots";
                break;

            case 3:
                secondObjectiveText.text = "Target Time: 3:30";
                thirdObjectiveText.text = "4 HeadShots";
                break;

            case 4:
                secondObjectiveText.text = "Target Time: 3:00";
                thirdObjectiveText.text = "Over 55% HP";
                break;

            case 5:
                secondObjectiveText.text = "Over 50% HP";
                thirdObjectiveText.text = "4 HeadShots";
                break;

            case 6:
                secondObjectiveText.text = "Over 60% HP";
                thirdObjectiveText.text = "4 HeadShots";
                break;

            case 7:
                secondObjectiveText.text = "Target Time: 2:30";
                thirdObjectiveText.text = "Over 60% HP";
                break;

            case 8:
                secondObjectiveText.text = "Over 60% HP";
                thirdObjectiveText.text = "5 HeadShots";
                break;

            case 9:
                secondObjectiveText.text = "Target Time: 2:30";
                thirdObjectiveText.text = "5 HeadShots";
                break;

            case 10:
                secondObjectiveText.text = "Over 60% HP";
                thirdObjectiveText.text = "5 HeadShots";
                break;

            case 11:
                secondObjectiveText.text = "Target Time->3:30";
                thirdObjectiveText.text = "Over 40% HP";
                break;

            case 12:
                secondObjectiveText.text = "Target Time->2:30";
                thirdObjectiveText.text = "5 HeadShots";
                break;

            case 13:
                secondObjectiveText.text = "Target Time->3:30";
                thirdObjectiveText.text = "Over 40% HP";
                break;

            case 14:
                secondObjectiveText.text = "Target Time->4:00";
                thirdObjectiveText.text = "Over 40% HP";
                break;

            case 15:
                secondObjectiveText.text = "Target Time->3:30";
                thirdObjectiveText.text = "5 HeadShots";
                break;

            case 16:
                secondObjectiveText.text = "Target Time->3:00";
                thirdObjectiveText.text = "Over 40% HP";
                break;

            // Level 17 lists head shots before health. ShowLevelComplete tests hitPoints >= 35 and
            // headShots >= 5 together, so the label order has no effect on grading.
            case 17:
                secondObjectiveText.text = "5 HeadShots";
                thirdObjectiveText.text = "Over 35% HP";
                break;

            case 18:
                secondObjectiveText.text = "Target Time->02:30";
                thirdObjectiveText.text = "5 HeadShots";
                break;

            case 19:
                secondObjectiveText.text = "Target Time->02:00";
                thirdObjectiveText.text = "Over 30% HP";
                break;

            case 20:
                secondObjectiveText.text = "Target Time->2:00";
                thirdObjectiveText.text = "4 HeadShots";
                break;

            case 21:
                secondObjectiveText.text = "Target Time->2:30";
                thirdObjectiveText.text = "5 HeadShots";
                break;

            case 22:
                secondObjectiveText.text = "Target Time->2:00";
                thirdObjectiveText.text = "Over 30% HP";
                break;

            case 23:
                secondObjectiveText.text = "Target Time->2:30";
                thirdObjectiveText.text = "6 HeadShots";
                break;

            case 24:
                secondObjectiveText.text = "Target Time->2:00";
                thirdObjectiveText.text = "Over 30% HP";
                break;

            case 25:
                secondObjectiveText.text = "Target Time->2:00";
                thirdObjectiveText.text = "6 HeadShots";
                break;

            case 26:
                secondObjectiveText.text = "Target Time->2:30";
                thirdObjectiveText.text = "Over 30% HP";
                break;

            case 27:
                secondObjectiveText.text = "Target Time->2:30";
                thirdObjectiveText.text = "7 HeadShots";
                break;

            case 28:
                secondObjectiveText.text = "Target Time->2:30";
                thirdObjectiveText.text = "Over 20% HP";
                break;

            case 29:
                secondObjectiveText.text = "Target Time->3:30";
                thirdObjectiveText.text = "8 HeadShots";
                break;

            case 30:
                secondObjectiveText.text = "Target Time->3:30";
                thirdObjectiveText.text = "Over 20% HP";
                break;
        }
    }

    /// <summary>
    /// Refreshes the kill counter and the two inventory counts. The counts are read straight from
    /// PlayerPrefs, so a change to HEALTHKIT or GRENADE appears only after this is called. With 3
    /// of 8 kills the counter reads 3/8.
    /// </summary>
    public void UpdateText()
    {
        enemyKilledText.text = enemyKilled + "/" + totalEnemies;
        healthKitAmountText.text = PlayerPrefs.GetInt("HEALTHKIT").ToString();
        grenadeAmountText.text = PlayerPrefs.GetInt("GRENADE").ToString();
    }

    /// <summary>
    /// Maps hit points on a 0 to 100 scale to the fill fraction, so 45 becomes 0.45.
    /// Image.fillAmount clamps to 0..1, so values above 100 show a full bar and negative values an
    /// empty one.
    /// </summary>
    public void UpdatePlayerHealth(float hitPoints)
    {
        healthFillImage.fillAmount = hitPoints / 100;
    }

    /// <summary>
    /// Only activates the label. The head shot itself is counted separately in headShots.
    /// </summary>
    public void ShowHeadShotText()
    {
        headShotText.SetActive(true);
    }

    /// <summary>
    /// Called once per kill. The bullet-time check runs before the increment, so it fires on the
    /// kill that finishes the level. With totalEnemies 8 and enemyKilled 7 the difference is 1, so
    /// activateBulletTime is set, enemyKilled becomes 8, and the completion coroutine starts.
    /// </summary>
    public void OnEnemyKilled()
    {
        if(totalEnemies-enemyKilled == 1)
        {
            activateBulletTime = true;
        }
        enemyKilled += 1;
        UpdateText();

        // The >= test, not ==, means a level whose totalEnemies stayed 0 completes on the first
        // kill.
        if (enemyKilled >= totalEnemies)
        {
            StartCoroutine(ShowLevelComplete());

        }
    }

    /// <summary>
    /// Grades and rewards the run. In the same frame it sends analytics, marks the level complete,
    /// chooses a star rating, adds the level's cash and gold and unlocks the next level. After a
    /// two-second wait it shows the completion panel, any pending promotion and an ad, then stops
    /// time.
    /// </summary>
    IEnumerator ShowLevelComplete()
    {
        // Death is sent before it is reset below, so the event carries the number of ShowLevelFail
        // calls since the last completion.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("V22Level", PlayerPrefs.GetInt("SELECTEDLEVELINDEX"));
            parameters.Add("Death", PlayerPrefs.GetInt("Death"));
            AnalyticsEvent.Custom("LevelComplete", parameters);
        }
        // Reset so the failure count for the next attempt starts at 0; only ShowLevelFail
        // increases it.
        PlayerPrefs.SetInt("Death", 0);
        // Stops the countdown in Update from here on. The grading below runs before the first
        // yield, so it uses the time left at the final kill.
        isLevelComplete = true;

        // Every case has two level-specific conditions. Both met gives three stars. Exactly one
        // met gives two stars, unless the saved rating is already 3. Neither met gives one star,
        // unless a saved 3 or 2 is kept. A replay can therefore raise the saved rating but never
        // lower it, and the panel shows the kept rating, which can be more stars than the run
        // itself earned.
        switch (PlayerPrefs.GetInt("SELECTEDLEVELINDEX"))
        {
            // Level 1 checks time left within its 100 s limit and hitPoints >= 60, and pays 150
            // cash and 5 gold.
            case 1:
                if(remainingTime >= 0 && player.hitPoints >= 60)
                {
                    SetThreeStars();
                }
                else if(remainingTime >= 0 || player.hitPoints >= 60)
                {
                    // The saved rating key is built as LEVEL-<index>STAR, for example LEVEL-7STAR
                    // for level 7. GetInt returns 0 for a level never rated, which matches neither
                    // 3 nor 2.
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    // Neither condition met: a saved 3 or 2 is written back, otherwise 1. A level
                    // saved at 2, for example, still saves and shows two stars after a poor run.
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }
                // Rewards are added on every completion, whatever the star count. The labels below
                // repeat the same numbers as literals, so the two must be changed together.
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 150);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 5);

                cashRewardText.text = "150";
                goldRewardText.text = "5";
                break;

            // Level 2 checks headShots >= 3 and hitPoints >= 60, and pays 170 cash and 7 gold.
            case 2:
                if (headShots >= 3 && player.hitPoints >= 60)
                {
                    SetThreeStars();
                }
                else if (headShots >= 3 || player.hitPoints >= 60)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 170);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 7);

                cashRewardText.text = "170";
                goldRewardText.text = "7";
                break;

            // Level 3 checks headShots >= 4 and time left within its 180 s limit, and pays 150
            // cash and 10 gold.
            case 3:
                if (headShots >= 4 && remainingTime >= 0)
                {
                    SetThreeStars();
                }
                else if (headShots >= 4 || remainingTime >= 0)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 150);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 10);

                cashRewardText.text = "150";
                goldRewardText.text = "10";
                break;

            // Level 4 checks hitPoints >= 55 and time left within 240 s, and pays 170 cash and 12
            // gold.
            case 4:
                if (player.hitPoints >= 55 && remainingTime >= 0)
                {
                    SetThreeStars();
                }
                else if (player.hitPoints >= 55 || remainingTime >= 0)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 170);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 12);

                cashRewardText.text = "170";
                goldRewardText.text = "12";
                break;

            // Level 5 checks hitPoints >= 50 and headShots >= 4, with no time condition, and pays
            // 200 cash and 14 gold.
            case 5:
                if (player.hitPoints >= 50 && headShots >= 4)
                {
                    SetThreeStars();
                }
                else if (player.hitPoints >= 50 || headShots >= 4)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 200);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 14);

                cashRewardText.text = "200";
                goldRewardText.text = "14";
                break;

            // Level 6 checks hitPoints >= 60 and headShots >= 4, and pays 210 cash and 16 gold.
            case 6:
                if (player.hitPoints >= 60 && headShots >= 4)
                {
                    SetThreeStars();
                }
                else if (player.hitPoints >= 60 || headShots >= 4)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 210);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 16);

                cashRewardText.text = "210";
                goldRewardText.text = "16";
                break;

            // Level 7 checks hitPoints >= 60 and time left within 420 s, and pays 220 cash and 18
            // gold.
            case 7:
                if (player.hitPoints >= 60 && remainingTime >= 0)
                {
                    SetThreeStars();
                }
                else if (player.hitPoints >= 60 || remainingTime >= 0)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 220);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 18);

                cashRewardText.text = "220";
                goldRewardText.text = "18";
                break;

            // Level 8 checks hitPoints >= 60 and headShots >= 5, and pays 230 cash and 20 gold.
            case 8:
                if (player.hitPoints >= 60 && headShots >= 5)
                {
                    SetThreeStars();
                }
                else if (player.hitPoints >= 60 || headShots >= 5)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 230);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 20);

                cashRewardText.text = "230";
                goldRewardText.text = "20";
                break;

            // Level 9 checks time left within 480 s and headShots >= 5, and pays 240 cash and 21
            // gold.
            case 9:
                if (remainingTime >= 0 && headShots >= 5)
                {
                    SetThreeStars();
                }
                else if (remainingTime >= 0 || headShots >= 5)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 240);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 21);

                cashRewardText.text = "240";
                goldRewardText.text = "21";
                break;

            // Level 10 uses the same conditions as level 8 (hitPoints >= 60, headShots >= 5), and
            // pays 250 cash and 22 gold.
            case 10:
                if (player.hitPoints >= 60 && headShots >= 5)
                {
                    SetThreeStars();
                }
                else if (player.hitPoints >= 60 || headShots >= 5)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }

                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 250);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 22);

                cashRewardText.text = "250";
                goldRewardText.text = "22";
                break;

            // Level 11 checks hitPoints >= 40 and time left within 500 s. From here to level 28,
            // cash rises by 10 and gold by 2 per level, starting at 260 and 24.
            case 11:
                if (player.hitPoints >= 40 && remainingTime >= 0)
                {
                    SetThreeStars();
                }
                else if (player.hitPoints >= 40 || remainingTime >= 0)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }

                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 260);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 24);

                cashRewardText.text = "260";
                goldRewardText.text = "24";
                break;

            // Level 12 checks headShots >= 5 and time left within 510 s, and pays 270 cash and 26
            // gold.
            case 12:
                if (headShots >= 5 && remainingTime >= 0)
                {
                    SetThreeStars();
                }
                else if (headShots >= 5 || remainingTime >= 0)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }

                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 270);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 26);

                cashRewardText.text = "270";
                goldRewardText.text = "26";
                break;
            // Level 13 checks hitPoints >= 40 and time left within 520 s, and pays 280 cash and 28
            // gold.
            case 13:
                if (player.hitPoints >= 40 && remainingTime >= 0)
                {
                    SetThreeStars();
                }
                else if (player.hitPoints >= 40 || remainingTime >= 0)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }

                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 280);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 28);

                cashRewardText.text = "280";
                goldRewardText.text = "28";
                break;
            // Level 14 checks hitPoints >= 40 and time left within 530 s, and pays 290 cash and 30
            // gold.
            case 14:
                if (player.hitPoints >= 40 && remainingTime >= 0)
                {
                    SetThreeStars();
                }
                else if (player.hitPoints >= 40 || remainingTime >= 0)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 290);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 30);

                cashRewardText.text = "290";
                goldRewardText.text = "30";
                break;
            // Level 15 checks headShots >= 5 and time left within 540 s, and pays 300 cash and 32
            // gold.
            case 15:
                if (headShots >= 5 && remainingTime >= 0)
                {
                    SetThreeStars();
                }
                else if (headShots >= 5 || remainingTime >= 0)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }

                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 300);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 32);

                cashRewardText.text = "300";
                goldRewardText.text = "32";
                break;
            // Level 16 checks hitPoints >= 40 and time left within 550 s, and pays 310 cash and 34
            // gold.
            case 16:
                if (player.hitPoints >= 40 && remainingTime >= 0)
                {
                    SetThreeStars();
                }
                else if (player.hitPoints >= 40 || remainingTime >= 0)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 310);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 34);

                cashRewardText.text = "310";
                goldRewardText.text = "34";
                break;
            // Level 17 checks hitPoints >= 35 and headShots >= 5, with no time condition, and pays
            // 320 cash and 36 gold.
            case 17:
                if (player.hitPoints >= 35 && headShots >= 5)
                {
                    SetThreeStars();
                }
                else if (player.hitPoints >= 35 || headShots >= 5)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 320);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 36);

                cashRewardText.text = "320";
                goldRewardText.text = "36";
                break;
            // Level 18 checks time left within 570 s and headShots >= 5, and pays 330 cash and 38
            // gold.
            case 18:
                if (remainingTime >= 0 && headShots >= 5)
                {
                    SetThreeStars();
                }
                else if (remainingTime >= 0 || headShots >= 5)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 330);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 38);

                cashRewardText.text = "330";
                goldRewardText.text = "38";
                break;
            // Level 19 checks time left within 580 s and hitPoints >= 30, and pays 340 cash and 40
            // gold.
            case 19:
                if (remainingTime >= 0 && player.hitPoints >= 30)
                {
                    SetThreeStars();
                }
                else if (remainingTime >= 0 || player.hitPoints >= 30)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 340);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 40);

                cashRewardText.text = "340";
                goldRewardText.text = "40";
                break;
            // Level 20 checks time left within 590 s and headShots >= 4, and pays 350 cash and 42
            // gold.
            case 20:
                if (remainingTime >= 0 && headShots >= 4)
                {
                    SetThreeStars();
                }
                else if (remainingTime >= 0 || headShots >= 4)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 350);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 42);

                cashRewardText.text = "350";
                goldRewardText.text = "42";
                break;
            // Level 21 checks time left within 600 s and headShots >= 5, and pays 360 cash and 44
            // gold.
            case 21:
                if (remainingTime >= 0 && headShots >= 5)
                {
                    SetThreeStars();
                }
                else if (remainingTime >= 0 || headShots >= 5)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 360);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 44);

                cashRewardText.text = "360";
                goldRewardText.text = "44";
                break;
            // Level 22 checks time left within 610 s and hitPoints >= 30, and pays 370 cash and 46
            // gold.
            case 22:
                if (remainingTime >= 0 && player.hitPoints >= 30)
                {
                    SetThreeStars();
                }
                else if (remainingTime >= 0 || player.hitPoints >= 30)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 370);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 46);

                cashRewardText.text = "370";
                goldRewardText.text = "46";
                break;
            // Level 23 checks time left within 620 s and headShots >= 6, and pays 380 cash and 48
            // gold.
            case 23:
                if (remainingTime >= 0 && headShots >= 6)
                {
                    SetThreeStars();
                }
                else if (remainingTime >= 0 || headShots >= 6)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }

                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 380);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 48);

                cashRewardText.text = "380";
                goldRewardText.text = "48";
                break;
            // Level 24 checks time left within 630 s and hitPoints >= 30, and pays 390 cash and 50
            // gold.
            case 24:
                if (remainingTime >= 0 && player.hitPoints >= 30)
                {
                    SetThreeStars();
                }
                else if (remainingTime >= 0 || player.hitPoints >= 30)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 390);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 50);

                cashRewardText.text = "390";
                goldRewardText.text = "50";
                break;
            // Level 25 checks time left within 640 s and headShots >= 6, and pays 400 cash and 52
            // gold.
            case 25:
                if (remainingTime >= 0 && headShots >= 6)
                {
                    SetThreeStars();
                }
                else if (remainingTime >= 0 || headShots >= 6)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 400);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 52);

                cashRewardText.text = "400";
                goldRewardText.text = "52";
                break;
            // Level 26 checks time left within 650 s and hitPoints >= 30, and pays 410 cash and 54
            // gold.
            case 26:
                if (remainingTime >= 0 && player.hitPoints >= 30)
                {
                    SetThreeStars();
                }
                else if (remainingTime >= 0 || player.hitPoints >= 30)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 410);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 54);

                cashRewardText.text = "410";
                goldRewardText.text = "54";
                break;
            // Level 27 checks time left within 660 s and headShots >= 7, and pays 420 cash and 56
            // gold.
            case 27:
                if (remainingTime >= 0 && headShots >= 7)
                {
                    SetThreeStars();
                }
                else if (remainingTime >= 0 || headShots >= 7)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }

                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 420);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 56);

                cashRewardText.text = "420";
                goldRewardText.text = "56";
                break;
            // Level 28 checks time left within 670 s and hitPoints >= 20, and pays 430 cash and 58
            // gold, the last step of the +10/+2 sequence.
            case 28:
                if (remainingTime >= 0 && player.hitPoints >= 20)
                {
                    SetThreeStars();
                }
                else if (remainingTime >= 0 || player.hitPoints >= 20)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 430);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 58);

                cashRewardText.text = "430";
                goldRewardText.text = "58";
                break;

            // Level 29 checks time left within 700 s and headShots >= 8, the highest head shot
            // target, and pays 450 cash and 60 gold.
            case 29:
                if (remainingTime >= 0 && headShots >= 8)
                {
                    SetThreeStars();
                }
                else if (remainingTime >= 0 || headShots >= 8)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 450);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 60);

                cashRewardText.text = "450";
                goldRewardText.text = "60";
                break;
            // Level 30 checks time left within 700 s and hitPoints >= 20, and pays the largest
            // reward, 500 cash and 70 gold. An index outside 1 to 30 matches no case, so no stars
            // or rewards are written.
            case 30:
                if (remainingTime >= 0 && player.hitPoints >= 20)
                {
                    SetThreeStars();
                }
                else if (remainingTime >= 0 || player.hitPoints >= 20)
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else
                    {
                        SetTwoStars();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(3))
                    {
                        SetThreeStars();
                    }
                    else if (PlayerPrefs.GetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR").Equals(2))
                    {
                        SetTwoStars();
                    }
                    else
                    {
                        SetOneStar();
                    }
                }
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 500);
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 70);

                cashRewardText.text = "500";
                goldRewardText.text = "70";
                break;
        }


        // Unlocks the next level by writing 1 under LEVEL-<index + 1>. The parentheses make this
        // an addition: level 7 writes LEVEL-8, where without them string concatenation would give
        // LEVEL-71. Completing level 30 writes LEVEL-31.
        PlayerPrefs.SetInt("LEVEL-" + (PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + 1), 1);
        
        // WaitForSeconds runs on scaled time. If the game is paused (timeScale 0) during these two
        // seconds, the rest of the coroutine waits until time runs again.
        yield return new WaitForSeconds(2);
        ShowPanel(levelCompletePanel);
        // The assault promotion shows only when its flag is 2 and the completed level is 2.
        // Writing 3 afterwards means it is offered once.
        if (PlayerPrefs.GetInt("ASSUALTPROMOTION").Equals(2))
        {
            if (PlayerPrefs.GetInt("SELECTEDLEVELINDEX").Equals(2))
            {
                PlayerPrefs.SetInt("ASSUALTPROMOTION", 3);
                assualtPromotionPanel.SetActive(true);
            }
        }
        // Same one-time pattern for the sniper promotion, tied to level 5. Both panels appear over
        // the completion panel because ShowPanel ran first.
        if (PlayerPrefs.GetInt("SNIPERPROMOTION").Equals(2))
        {
            if (PlayerPrefs.GetInt("SELECTEDLEVELINDEX").Equals(5))
            {
                PlayerPrefs.SetInt("SNIPERPROMOTION", 3);
                sniperPromotionPanel.SetActive(true);
            }
        }

        // Unless ADSUNLOCK is 1, an ad is shown: the Unity video if one is ready, otherwise the
        // interstitial.
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (UnityAdsManager.Instance.IsVideoReady())
            {
                UnityAdsManager.Instance.ShowUnityVideoAd();
            }
            else
            {
                GoogleMobileAdsManager.Instance.ShowInterstitial();
            }
        }
        // Set last, so time stops only once the results are on screen. The Next, Quit and Restart
        // handlers set it back to 1 before loading a scene.
        Time.timeScale = 0;
    }

    /// <summary>
    /// Each star setter overwrites the saved rating for the selected level and activates the
    /// matching number of star objects. Stars are only switched on here, never off.
    /// </summary>
    void SetOneStar()
    {
        PlayerPrefs.SetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR", 1);
        star_1.SetActive(true);
    }

    void SetTwoStars()
    {
        PlayerPrefs.SetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR", 2);
        star_1.SetActive(true);
        star_2.SetActive(true);
    }

    void SetThreeStars()
    {
        PlayerPrefs.SetInt("LEVEL-" + PlayerPrefs.GetInt("SELECTEDLEVELINDEX") + "STAR", 3);
        star_1.SetActive(true);
        star_2.SetActive(true);
        star_3.SetActive(true);
    }

    /// <summary>
    /// Public coroutine for the loss path. It counts the failure in Death and stops the countdown,
    /// then after half a second of scaled time shows the fail panel and an ad (with the same
    /// ADSUNLOCK rule as completion) before stopping time. No stars or rewards are written.
    /// </summary>
    public IEnumerator ShowLevelFail()
    {
        PlayerPrefs.SetInt("Death", PlayerPrefs.GetInt("Death") + 1);
        isLevelFail = true;

        yield return new WaitForSeconds(0.5f);
        ShowPanel(levelFailPanel);
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (UnityAdsManager.Instance.IsVideoReady())
            {
                UnityAdsManager.Instance.ShowUnityVideoAd();
            }
            else
            {
                GoogleMobileAdsManager.Instance.ShowInterstitial();
            }
        }
        Time.timeScale = 0;
    }

    /// <summary>
    /// Starts the asynchronous scene load first, then shows the loading panel, and yields once per
    /// frame until the operation reports isDone. yield return null does not depend on timeScale,
    /// but Time.timeScale is global and persists across loads, so callers reset it to 1 first to
    /// keep the next scene from starting frozen.
    /// </summary>
    IEnumerator ShowLoading(string sceneName)
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneName);

        ShowPanel(loadingPanel);

        while (!operation.isDone)
        {
            yield return null;
        }
    }

    #region Button Associations
    /// <summary>
    /// Shows a video ad when ads are not unlocked, sets the pause flag so Update stops counting,
    /// shows the pause panel (which also hides the HUD canvas), and stops time.
    /// </summary>
    public void _PauseButton()
    {
        
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            UnityAdsManager.Instance.ShowUnityVideoAd();
        }
        isLevelPause = true;
        ShowPanel(pausePanel);
        Time.timeScale = 0;
    }

    /// <summary>
    /// Undoes _PauseButton: time and the countdown resume, and the gameplay panel is shown.
    /// uiCanvas is re-enabled explicitly because ShowPanel has just hidden it.
    /// </summary>
    public void _ResumeButton()
    {
        Time.timeScale = 1;
        MusicController.Instance.PlayButtonSound();
        isLevelPause = false;

        ShowPanel(gamePlayPanel);
        uiCanvas.SetActive(true);
    }

    /// <summary>
    /// Reloads the active scene by name. timeScale is reset first because it would otherwise carry
    /// over from a paused or finished level.
    /// </summary>
    public void _RestartButton()
    {
        Time.timeScale = 1;
        StartCoroutine(ShowLoading(SceneManager.GetActiveScene().name));
    }

    /// <summary>
    /// Returns to the MainMenu scene with time running again.
    /// </summary>
    public void _QuitButton()
    {
        Time.timeScale = 1;
        MusicController.Instance.PlayButtonSound();
        StartCoroutine(ShowLoading("MainMenu"));
    }

    /// <summary>
    /// Works like _QuitButton, but stores NEXTBUTTONPRESSED = 1 in PlayerPrefs before leaving, so
    /// the value is still there after the MainMenu scene loads.
    /// </summary>
    public void _NextButton()
    {
        Time.timeScale = 1;
        MusicController.Instance.PlayButtonSound();
        PlayerPrefs.SetInt("NEXTBUTTONPRESSED", 1);
        StartCoroutine(ShowLoading("MainMenu"));
    }

    /// <summary>
    /// Uses a kit only when at least one is stored: HEALTHKIT drops by one, hit points return to
    /// the player's maximum, and the bar and counters are redrawn. With 2 kits and 30 HP, the
    /// result is 1 kit, full health and a bar at maximumHitPoints / 100. With 0 kits, only the
    /// button sound plays.
    /// </summary>
    public void _HealthKitButton()
    {
        MusicController.Instance.PlayButtonSound();
        if (PlayerPrefs.GetInt("HEALTHKIT") > 0)
        {
            PlayerPrefs.SetInt("HEALTHKIT", PlayerPrefs.GetInt("HEALTHKIT") - 1);
            player.hitPoints = player.maximumHitPoints;
            UpdatePlayerHealth(player.hitPoints);
            UpdateText();
        }
    }

    /// <summary>
    /// Hides both promotion panels, whichever one is open. The completion panel underneath stays
    /// visible.
    /// </summary>
    public void _CloseButton()
    {
        MusicController.Instance.PlayButtonSound();
        assualtPromotionPanel.SetActive(false);
        sniperPromotionPanel.SetActive(false);
    }

    /// <summary>
    /// Plays the click sound and passes the purchase to IAPManager. This class neither waits for
    /// nor reads the result.
    /// </summary>
    public void PurchaseUnlockMK16()
    {
        MusicController.Instance.PlayButtonSound();
        IAPManager.Instance.PurchaseUnlockMK16();
    }

    /// <summary>
    /// Same forwarding as PurchaseUnlockMK16, for the other purchasable item.
    /// </summary>
    public void PurchaseUnlockDragonOv()
    {
        MusicController.Instance.PlayButtonSound();
        IAPManager.Instance.PurchaseUnlockDragonOv();
    }

    #endregion
}
