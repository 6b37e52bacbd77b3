/*
 * Runs the mission briefing screen. On enable it reads the selected level index from PlayerPrefs
 * and either opens a one-time promotion offer for level 2 or 5, or fills in the objective texts,
 * shows the equipped weapon models and shows the grenade and health kit counts. Buttons then spend
 * energy, cash or gold kept in PlayerPrefs, swap the primary and secondary slot entries, or move
 * to another panel through ShowPanel. Each promotion flag goes from 0 to 1 when its offer is first
 * shown and to 2 when it is taken, and _FreeButton or _CloseButton then runs the briefing setup
 * that OnEnable skipped.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MissionSelectionManager : MonoBehaviour
{
    /// <summary>
    /// ShowPanel turns off all five of these panels and then turns on the one it was given, so one
    /// of them is left active after each call.
    /// </summary>
    public GameObject levelSelectionPanel;                     //LevelSelection paneli
    public GameObject missionSelectionPanel;                   //MissionSelection paneli
    public GameObject weaponShopPanel;                         //WeaponShop paneli
    public GameObject weaponUpgradePanel;                      //WeaponUpgrade paneli
    public GameObject loadingPanel;                            //Loading paneli

    /// <summary>
    /// Offer panels opened by OnEnable on the first visit to levels 2 and 5; _FreeButton and
    /// _CloseButton check only whether the assault panel is active to tell which offer is open.
    /// </summary>
    public GameObject assualtPromotionPanel;                   //Assualt promotion
    public GameObject sniperPromotionPanel;                    //Sniper promotion

    /// <summary>
    /// The three objective texts are filled by InitMissions from the selected level index.
    /// </summary>
    public Text missionNumberText;
    public Text firstObjectiveText;
    public Text secondObjectiveText;
    public Text thirdObjectiveText;
    public Text selectedWeaponText;
    public GameObject energyAnim;
    public Text grenadeAmountText;
    public Text healthKitAmountText;

    /// <summary>
    /// Indexed by the switches in InitWeapons in a fixed order, MP5 at 0 through MSR at 9, so each
    /// array needs ten entries in that same order.
    /// </summary>
    public GameObject[] primaryWeapons;
    public GameObject[] secondaryWeapons;

    /// <summary>
    /// Picks the label that selectedWeaponText shows; it starts false, so the first _SwitchButton
    /// press shows "Secondary" and the next one shows "Primary" again.
    /// </summary>
    private bool isSwitched = false;

    /// <summary>
    /// Runs each time this panel becomes active, so the briefing reflects any PlayerPrefs changes
    /// made on other panels.
    /// </summary>
    void OnEnable()
    {
        //Promotion
        if (PlayerPrefs.GetInt("SELECTEDLEVELINDEX").Equals(2))
        {
            // Level 2 with ASSUALTPROMOTION still 0 gets the assault offer instead of the
            // briefing.
            if (PlayerPrefs.GetInt("ASSUALTPROMOTION").Equals(0))
            {
                // The flag is raised to 1 before the panel opens, so the offer is shown only once
                // even if the player closes it without taking it.
                PlayerPrefs.SetInt("ASSUALTPROMOTION", 1);
                // Weapon models are hidden while the offer is open; InitWeapons shows them again
                // once the offer is answered.
                foreach (GameObject item in primaryWeapons)
                {
                    item.SetActive(false);
                }

                foreach (GameObject item in secondaryWeapons)
                {
                    item.SetActive(false);
                }

                assualtPromotionPanel.SetActive(true);
            } else
            {
                // Flag already 1 or 2, so the normal briefing is shown.
                InitMissions();
                InitWeapons();
                UpdateText();
            }
        }
        else if (PlayerPrefs.GetInt("SELECTEDLEVELINDEX").Equals(5))
        {
            // Same pattern for level 5 with SNIPERPROMOTION and the sniper offer.
            if (PlayerPrefs.GetInt("SNIPERPROMOTION").Equals(0))
            {
                PlayerPrefs.SetInt("SNIPERPROMOTION", 1);
                foreach (GameObject item in primaryWeapons)
                {
                    item.SetActive(false);
                }

                foreach (GameObject item in secondaryWeapons)
                {
                    item.SetActive(false);
                }

                sniperPromotionPanel.SetActive(true);
            } else
            {
                InitMissions();
                InitWeapons();
                UpdateText();
            }
        }
        else
        {
            // Levels without a promotion always get the briefing straight away.
            InitMissions();
            InitWeapons();
            UpdateText();
        }
    }

    /// <summary>
    /// Hides every weapon model when the panel closes so none stays visible over the next panel;
    /// OnEnable or InitWeapons turns the right ones on again.
    /// </summary>
    void OnDisable()
    {
        foreach (GameObject item in primaryWeapons)
        {
            item.SetActive(false);
        }

        foreach (GameObject item in secondaryWeapons)
        {
            item.SetActive(false);
        }
    }

    //Hak ve granat sayýlarýný güncelle
    void UpdateText()
    {
        // Counts are read straight from PlayerPrefs, so a key that has never been set shows 0.
        grenadeAmountText.text = PlayerPrefs.GetInt("GRENADE").ToString();
        healthKitAmountText.text = PlayerPrefs.GetInt("HEALTHKIT").ToString();
    }

    void InitWeapons()
    {
        // All primary models are hidden first, so at most one stays visible after the switch
        // below.
        foreach (GameObject item in primaryWeapons)
        {
            item.SetActive(false);
        }

        // Maps the stored name to an array slot, e.g. "AK47" turns on primaryWeapons[1]; a name
        // not in this list leaves no primary model shown.
        switch (PlayerPrefs.GetString("PRIMARYEQUIPPEDWEAPON"))
        {
            case "MP5":
                primaryWeapons[0].SetActive(true);
                break;
            case "AK47":
                primaryWeapons[1].SetActive(true);
                break;
            case "M4":
                primaryWeapons[2].SetActive(true);
                break;
            case "C46":
                primaryWeapons[3].SetActive(true);
                break;
            case "MK16":
                primaryWeapons[4].SetActive(true);
                break;
            case "AS50":
                primaryWeapons[5].SetActive(true);
                break;
            case "S32A":
                primaryWeapons[6].SetActive(true);
                break;
            case "KSR29":
                primaryWeapons[7].SetActive(true);
                break;
            case "DragonOv":
                primaryWeapons[8].SetActive(true);
                break;
            case "MSR":
                primaryWeapons[9].SetActive(true);
                break;
            default:
                break;
        }

        // The secondary slot uses the same name-to-index order on its own array.
        foreach (GameObject item in secondaryWeapons)
        {
            item.SetActive(false);
        }

        switch (PlayerPrefs.GetString("SECONDARYEQUIPPEDWEAPON"))
        {
            case "MP5":
                secondaryWeapons[0].SetActive(true);
                break;
            case "AK47":
                secondaryWeapons[1].SetActive(true);
                break;
            case "M4":
                secondaryWeapons[2].SetActive(true);
                break;
            case "C46":
                secondaryWeapons[3].SetActive(true);
                break;
            case "MK16":
                secondaryWeapons[4].SetActive(true);
                break;
            case "AS50":
                secondaryWeapons[5].SetActive(true);
                break;
            case "S32A":
                secondaryWeapons[6].SetActive(true);
                break;
            case "KSR29":
                secondaryWeapons[7].SetActive(true);
                break;
            case "DragonOv":
                secondaryWeapons[8].SetActive(true);
                break;
            case "MSR":
                secondaryWeapons[9].SetActive(true);
                break;
            default:
                break;
        }
    }

    //Misyon görevlerini atar
    void InitMissions()
    {
        // The title shows the raw index, e.g. index 7 gives "Mission 7".
        missionNumberText.text = "Mission " + PlayerPrefs.GetInt("SELECTEDLEVELINDEX");
        // The first objective is the same for every mission; the other two come from the switch
        // below.
        firstObjectiveText.text = "Mission Complete";
        // Indices 1 to 30 each set their own pair of texts; any other index leaves the second and
        // third texts as they were before.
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
            default:
                break;
        }
    }

    //Verilen paneli açar
    void ShowPanel(GameObject panelToShow)
    {
        // All five panels are turned off before the requested one is turned on; if the requested
        // panel is one of these five, only it is left active.
        levelSelectionPanel.SetActive(false);
        missionSelectionPanel.SetActive(false);
        weaponShopPanel.SetActive(false);
        weaponUpgradePanel.SetActive(false);
        loadingPanel.SetActive(false);

        panelToShow.SetActive(true);
    }

    /// <summary>
    /// Plays the energy animation for half a second of scaled time, then swaps to the loading panel
    /// and starts loading the GamePlay scene asynchronously.
    /// </summary>
    IEnumerator LoadLoadingPanel()
    {
        energyAnim.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        energyAnim.SetActive(false);
        ShowPanel(loadingPanel);
        SceneManager.LoadSceneAsync("GamePlay");
    }

    //Start Button
    public void _StartButton()
    {
        // The button sound plays even when the start is refused.
        MusicController.Instance.PlayButtonSound();
        // Starting costs 5 energy, e.g. 12 energy becomes 7; with less than 5 energy nothing else
        // happens.
        if (PlayerPrefs.GetInt("ENERGY") >= 5)
        {
            PlayerPrefs.SetInt("ENERGY", PlayerPrefs.GetInt("ENERGY") - 5);
            // Refreshes the main menu's energy display before the load begins.
            MainMenuManager.Instance.UpdateText();
            StartCoroutine(LoadLoadingPanel());
        }
    }

    //Primer and Secondary Button
    public void _SwitchButton()
    {
        MusicController.Instance.PlayButtonSound();
        //Weapon name
        string tempequippedWeaponName = PlayerPrefs.GetString("PRIMARYEQUIPPEDWEAPON");
        // The names of the two slots are swapped through a temporary so neither value is lost.
        PlayerPrefs.SetString("PRIMARYEQUIPPEDWEAPON", PlayerPrefs.GetString("SECONDARYEQUIPPEDWEAPON"));
        PlayerPrefs.SetString("SECONDARYEQUIPPEDWEAPON", tempequippedWeaponName);

        //Code
        int tempEquippedWeaponCode = PlayerPrefs.GetInt("PRIMARYWEAPON");
        // The numeric codes are swapped the same way, so each slot keeps the name and the code
        // that belong together.
        PlayerPrefs.SetInt("PRIMARYWEAPON", PlayerPrefs.GetInt("SECONDARYWEAPON"));
        PlayerPrefs.SetInt("SECONDARYWEAPON", tempEquippedWeaponCode);

        //Text
        if (!isSwitched)
        {
            // Only the label is tracked here; the stored slot contents are already swapped above.
            isSwitched = true;
            selectedWeaponText.text = "Secondary";
        } else
        {
            isSwitched = false;
            selectedWeaponText.text = "Primary";
        }

        // Redraws the models so they match the swapped slots.
        InitWeapons();
    }

    //Primary Upgrade Button
    public void _UpgradePrimaryWeaponButton()
    {
        MusicController.Instance.PlayButtonSound();
        // Stores the primary slot's weapon name under SELECTEDWEAPONFORUPGRADE before the upgrade
        // panel opens.
        PlayerPrefs.SetString("SELECTEDWEAPONFORUPGRADE", PlayerPrefs.GetString("PRIMARYEQUIPPEDWEAPON"));
        ShowPanel(weaponUpgradePanel);
    }

    //Secondary Upgrade Button
    public void _UpgradeSecondaryWeaponButton()
    {
        MusicController.Instance.PlayButtonSound();
        // Same as the primary button but takes the name from the secondary slot.
        PlayerPrefs.SetString("SELECTEDWEAPONFORUPGRADE", PlayerPrefs.GetString("SECONDARYEQUIPPEDWEAPON"));
        ShowPanel(weaponUpgradePanel);
    }

    //Buy Grenade Button
    public void _BuyGrenadeButton()
    {
        MusicController.Instance.PlayButtonSound();
        // A grenade costs 300 cash, e.g. 1000 cash buys one and leaves 700; with less cash the
        // cash shop opens instead.
        if (PlayerPrefs.GetInt("CASH") >= 300)
        {
            PlayerPrefs.SetInt("GRENADE", PlayerPrefs.GetInt("GRENADE") + 1);
            PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 300);
            // Both the main menu's currency display and this panel's counts are refreshed after a
            // purchase.
            MainMenuManager.Instance.UpdateText();
            UpdateText();
        } else
        {
            MainMenuManager.Instance._CashShopButton();
        }
    }

    //Buy Health Kit Button
    public void _BuyHealthKitButton()
    {
        MusicController.Instance.PlayButtonSound();
        // A health kit costs 30 gold, e.g. 45 gold buys one and leaves 15; with less gold the gold
        // shop opens instead.
        if (PlayerPrefs.GetInt("GOLD") >= 30)
        {
            PlayerPrefs.SetInt("HEALTHKIT", PlayerPrefs.GetInt("HEALTHKIT") + 1);
            PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 30);
            MainMenuManager.Instance.UpdateText();
            UpdateText();
        } else
        {
            MainMenuManager.Instance._GoldShopButton();
        }
    }

    //Weapon Shop Button
    public void _WeaponShopButton()
    {
        MusicController.Instance.PlayButtonSound();
        ShowPanel(weaponShopPanel);
    }

    //Back to level selection
    public void _BackToLevelSelection()
    {
        // The banner ad is shown again when going back to level selection.
        GoogleMobileAdsManager.Instance.ShowBanner();
        MusicController.Instance.PlayButtonSound();
        ShowPanel(levelSelectionPanel);
    }


    //Free Button
    public void _FreeButton()
    {
        MusicController.Instance.PlayButtonSound();
        // The assault offer panel being active picks the assault reward; in every other case the
        // sniper reward is given.
        if (assualtPromotionPanel.activeSelf)
        {
            // The current primary name and code are kept under the PREVIOUS keys before the offer
            // replaces them.
            PlayerPrefs.SetString("PREVIOUSPRIMARYEQUIPPEDWEAPON", PlayerPrefs.GetString("PRIMARYEQUIPPEDWEAPON"));
            PlayerPrefs.SetInt("PREVIOUSPRIMARYWEAPON", PlayerPrefs.GetInt("PRIMARYWEAPON"));

            // MK16 goes into the primary slot with code 5, and its damage, bullets and range
            // levels are each set to 5.
            PlayerPrefs.SetString("PRIMARYEQUIPPEDWEAPON", "MK16");
            PlayerPrefs.SetInt("PRIMARYWEAPON", 5);

            PlayerPrefs.SetInt("MK16DAMAGELEVEL", 5);
            PlayerPrefs.SetInt("MK16BULLETSLEVEL", 5);
            PlayerPrefs.SetInt("MK16RANGELEVEL", 5);
            // Flag value 2 marks the assault offer as taken.
            PlayerPrefs.SetInt("ASSUALTPROMOTION", 2);
            assualtPromotionPanel.SetActive(false);
        } else
        {
            // The current secondary name and code are kept under the PREVIOUS keys before being
            // replaced.
            PlayerPrefs.SetString("PREVIOUSSECONDARYEQUIPPEDWEAPON", PlayerPrefs.GetString("SECONDARYEQUIPPEDWEAPON"));
            PlayerPrefs.SetInt("PREVIOUSSECONDARYWEAPON", PlayerPrefs.GetInt("SECONDARYWEAPON"));

            // DragonOv goes into the secondary slot with code 9, with its three upgrade levels
            // each set to 5.
            PlayerPrefs.SetString("SECONDARYEQUIPPEDWEAPON", "DragonOv");
            PlayerPrefs.SetInt("SECONDARYWEAPON", 9);

            PlayerPrefs.SetInt("DragonOvDAMAGELEVEL", 5);
            PlayerPrefs.SetInt("DragonOvBULLETSLEVEL", 5);
            PlayerPrefs.SetInt("DragonOvRANGELEVEL", 5);
            PlayerPrefs.SetInt("SNIPERPROMOTION", 2);
            sniperPromotionPanel.SetActive(false);
        }

        // Runs the briefing setup that OnEnable skipped while the offer was open.
        InitMissions();
        InitWeapons();
        UpdateText();
    }

    //Close Button
    public void _CloseButton()
    {
        MusicController.Instance.PlayButtonSound();
        // Closing the offer leaves its flag at 1, so no reward is given and the offer does not
        // open again.
        if (assualtPromotionPanel.activeSelf)
        {
            assualtPromotionPanel.SetActive(false);
        } else
        {
            sniperPromotionPanel.SetActive(false);
        }

        InitMissions();
        InitWeapons();
        UpdateText();
    }
}
