using UnityEngine;
using UnityEngine.UI;

public class MainMenuManager : MonoBehaviour
{
    public static MainMenuManager Instance;

    // ------------- MAIN MENU PANELS REFERENCES -----------------

	public GameObject firstTimePanel;

	public GameObject mainMenuPanel;
    public GameObject settingPanel;
    public GameObject quitPanel;
    public GameObject cashShopPanel;
    public GameObject goldShopPanel;
    public GameObject energyShopPanel;
	public GameObject weaponShopPanel;
	public GameObject weaponUpgradePanel;
	public GameObject missionSelectionPanel;

    public GameObject dailyRewardPanel;
	public GameObject spinWheelPanel;
	public GameObject levelSelectionPanel;

    public GameObject megaPackPanel;

	// ----------------------------------------------------
	// other main menu items

	public GameObject character;

    public GameObject musicOFFButton;
    public GameObject soundOFFButton;

    public Text cashText;
    public Text goldText;
    public Text energyText;

	AudioSource backgroundMusic;

	[HideInInspector]
	public bool freeCash;
	[HideInInspector]
	public bool freeGold;
	[HideInInspector]
	public bool freeEnergy;

    // method gets called when the instance of the class is loaded and initilized
    void Awake()
    {
        // ensuring that there is the only one instance of class in scene with help of singleton.

        if (Instance != null)
        {
            // if instance variable is not null then destory the object passed to it
            Destroy(gameObject);
        }
        else
        {
            // otherwise assign the instace with this object
            Instance = this;
        }

		// The background music source is looked up by the name "BackgroundMusic". An object with
		// that name and an AudioSource must exist when this component wakes up.
		backgroundMusic = GameObject.Find ("BackgroundMusic").GetComponent<AudioSource>();
    }

    void Start()
    {
        // When ADSUNLOCK is not 1, including when the key is missing, banners are requested on
        // every visit to the menu.
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
			GoogleMobileAdsManager.Instance.RequestingBanners();
        }


        // ------------ INCREASING THE COUNTER, FOR SHOWING MEGA PACK AFTER 11 MENU VISITS -----------

        PlayerPrefs.SetInt("COUNT", PlayerPrefs.GetInt("COUNT") + 1);

        // The counter rises by one on every Start of this menu, so the bundle check passes on the
        // eleventh visit. It is reset only when the bundle is shown. If both MK16 and DragonOv are
        // nonzero, the counter keeps growing past 11 and never equals 11 again.
        if (PlayerPrefs.GetInt("COUNT").Equals(11))
        {
            // The bundle is offered while at least one of MK16 or DragonOv is still 0.
            if (PlayerPrefs.GetInt("MK16").Equals(0) || PlayerPrefs.GetInt("DragonOv").Equals(0))
            {
                // Resetting to 0 makes the bundle show up again after another eleven visits.
                PlayerPrefs.SetInt("COUNT", 0);
                // The character is hidden so it does not draw over the bundle panel.
                // _CloseMegaPackPanel brings it back.
                character.SetActive(false);
                megaPackPanel.SetActive(true);
            }
        }


        // ---------------------------------------------

		if (PlayerPrefs.GetInt ("NEXTBUTTONPRESSED").Equals (1)) 
		{
			// The flag is cleared right away, so the jump to level selection happens once per
			// press of the next button, not on every later visit.
			PlayerPrefs.SetInt ("NEXTBUTTONPRESSED", 0);

			ShowPanel (levelSelectionPanel);
		} 
		else 
		{
        	ShowPanel(mainMenuPanel);
		}

        UpdateText();


        // ------------- FOR FIRST TIME -------------------

		if(PlayerPrefs.GetInt("FIRSTTIME").Equals(0))
		{
			// The flag is written before the defaults, so this block runs only while FIRSTTIME is
			// 0 or missing.
			PlayerPrefs.SetInt("FIRSTTIME", 1);

			// setting music on
			PlayerPrefs.SetInt("MUSIC", 1);

			// setting sound on
			PlayerPrefs.SetInt("SOUND", 1);

			// primary and secondary equipped weapon
			PlayerPrefs.SetString("PRIMARYEQUIPPEDWEAPON", "MP5");
			PlayerPrefs.SetString("SECONDARYEQUIPPEDWEAPON", "AS50");

			// primary and seondary weapon value
			PlayerPrefs.SetInt("PRIMARYWEAPON", 1);
			// The weapon numbers pair with the names above: 1 goes with MP5 and 6 with AS50. The
			// two pairs must stay in step.
			PlayerPrefs.SetInt("SECONDARYWEAPON", 6);

			// MP5 weapon upgrade levels
			PlayerPrefs.SetInt("MP5DAMAGELEVEL", 1);
			// On a first launch the assault rifles start with burst level 0, while the sniper
			// rifles below start at 1.
			PlayerPrefs.SetInt("MP5BURSTLEVEL", 0);
			PlayerPrefs.SetInt("MP5BULLETSLEVEL", 1);
			PlayerPrefs.SetInt("MP5RANGELEVEL", 1);

			// AK47 weapon upgrade levels
			PlayerPrefs.SetInt("AK47DAMAGELEVEL", 1);
			PlayerPrefs.SetInt("AK47BURSTLEVEL", 0);
			PlayerPrefs.SetInt("AK47BULLETSLEVEL", 1);
			PlayerPrefs.SetInt("AK47RANGELEVEL", 1);

			// M4 weapon upgrade levels
			PlayerPrefs.SetInt("M4DAMAGELEVEL", 1);
			PlayerPrefs.SetInt("M4BURSTLEVEL", 0);
			PlayerPrefs.SetInt("M4BULLETSLEVEL", 1);
			PlayerPrefs.SetInt("M4RANGELEVEL", 1);

			// C46 weapon upgrade levels
			PlayerPrefs.SetInt("C46DAMAGELEVEL", 1);
			PlayerPrefs.SetInt("C46BURSTLEVEL", 0);
			PlayerPrefs.SetInt("C46BULLETSLEVEL", 1);
			PlayerPrefs.SetInt("C46RANGELEVEL", 1);

			// MK16 weapon upgrade levels
			PlayerPrefs.SetInt("MK16DAMAGELEVEL", 1);
			PlayerPrefs.SetInt("MK16BURSTLEVEL", 0);
			PlayerPrefs.SetInt("MK16BULLETSLEVEL", 1);
			PlayerPrefs.SetInt("MK16RANGELEVEL", 1);

			// AS50 weapon upgrade levels
			PlayerPrefs.SetInt("AS50DAMAGELEVEL", 1);
			PlayerPrefs.SetInt("AS50BURSTLEVEL", 1);
			PlayerPrefs.SetInt("AS50BULLETSLEVEL", 1);
			PlayerPrefs.SetInt("AS50RANGELEVEL", 1);

			// S32A weapon upgrade levels
			PlayerPrefs.SetInt("S32ADAMAGELEVEL", 1);
			PlayerPrefs.SetInt("S32ABURSTLEVEL", 1);
			PlayerPrefs.SetInt("S32ABULLETSLEVEL", 1);
			PlayerPrefs.SetInt("S32ARANGELEVEL", 1);

			// KSR29 weapon upgrade levels
			PlayerPrefs.SetInt("KSR29DAMAGELEVEL", 1);
			PlayerPrefs.SetInt("KSR29BURSTLEVEL", 1);
			PlayerPrefs.SetInt("KSR29BULLETSLEVEL", 1);
			PlayerPrefs.SetInt("KSR29RANGELEVEL", 1);

			// DRAGONOV weapon upgrade levels
			PlayerPrefs.SetInt("DragonOvDAMAGELEVEL", 1);
			PlayerPrefs.SetInt("DragonOvBURSTLEVEL", 1);
			PlayerPrefs.SetInt("DragonOvBULLETSLEVEL", 1);
			PlayerPrefs.SetInt("DragonOvRANGELEVEL", 1);

			// MSR weapon upgrade levels
			PlayerPrefs.SetInt("MSRDAMAGELEVEL", 1);
			PlayerPrefs.SetInt("MSRBURSTLEVEL", 1);
			PlayerPrefs.SetInt("MSRBULLETSLEVEL", 1);
			PlayerPrefs.SetInt("MSRRANGELEVEL", 1);

			// now show first time panel
            ShowPanel(firstTimePanel);
        }

		// ***** setting music button image as per playerprefs - because in playerprefs we store value which we can use to set image permanently ******

		if(PlayerPrefs.GetInt("MUSIC").Equals(1))
		{
			musicOFFButton.SetActive (false);
			backgroundMusic.mute = false;
		}
		else 
		{
			musicOFFButton.SetActive (true);
			backgroundMusic.mute = true;
		}

		if (PlayerPrefs.GetInt("SOUND").Equals(1))
		{
			soundOFFButton.SetActive (false);
		}
		else 
		{
			soundOFFButton.SetActive (true);
		}
			

		// (***** this is useful when game gets closed while weapon shop panel is displayed) *******

		if (PlayerPrefs.HasKey ("PREVIOUSPRIMARYEQUIPPEDWEAPON")) 
		{
			PlayerPrefs.SetString("PRIMARYEQUIPPEDWEAPON", 
				PlayerPrefs.GetString("PREVIOUSPRIMARYEQUIPPEDWEAPON"));
			PlayerPrefs.DeleteKey ("PREVIOUSPRIMARYEQUIPPEDWEAPON");
		}

		if (PlayerPrefs.HasKey ("PREVIOUSPRIMARYWEAPON")) 
		{
			PlayerPrefs.SetInt("PRIMARYWEAPON", 
				PlayerPrefs.GetInt("PREVIOUSPRIMARYWEAPON"));
			PlayerPrefs.DeleteKey ("PREVIOUSPRIMARYWEAPON");
		}


		if (PlayerPrefs.HasKey ("PREVIOUSSECONDARYEQUIPPEDWEAPON")) 
		{
			PlayerPrefs.SetString("SECONDARYEQUIPPEDWEAPON", 
				PlayerPrefs.GetString("PREVIOUSSECONDARYEQUIPPEDWEAPON"));
			PlayerPrefs.DeleteKey ("PREVIOUSSECONDARYEQUIPPEDWEAPON");
		}

		if (PlayerPrefs.HasKey ("PREVIOUSSECONDARYWEAPON")) 
		{
			PlayerPrefs.SetInt("SECONDARYWEAPON", 
				PlayerPrefs.GetInt("PREVIOUSSECONDARYWEAPON"));
			PlayerPrefs.DeleteKey ("PREVIOUSSECONDARYWEAPON");
		}

		// ************************************************************************************************

    }

    /// <summary>
    /// Hides every panel in this list and then activates the requested one. Because activation
    /// comes last, the requested panel is visible even though it is also in the list. The mega pack
    /// panel and the character are not touched here, so a bundle shown in Start stays on screen.
    /// </summary>
    private void ShowPanel(GameObject panelToShow)
    {
        mainMenuPanel.SetActive(false);
		firstTimePanel.SetActive(false);
        settingPanel.SetActive(false);
        quitPanel.SetActive(false);
        cashShopPanel.SetActive(false);
        goldShopPanel.SetActive(false);
        energyShopPanel.SetActive(false);
        weaponShopPanel.SetActive(false);
		dailyRewardPanel.SetActive(false);
		spinWheelPanel.SetActive(false);
        levelSelectionPanel.SetActive(false);
		weaponUpgradePanel.SetActive(false);
		missionSelectionPanel.SetActive(false);
        panelToShow.SetActive(true);
    }

    public void UpdateText()
    {
        cashText.text = PlayerPrefs.GetInt("CASH").ToString();
        goldText.text = PlayerPrefs.GetInt("GOLD").ToString();
        energyText.text = PlayerPrefs.GetInt("ENERGY").ToString();
    }

	/// <summary>
	/// Grants the one-time starter bundle of 200 cash, 20 gold, 5 grenades, 5 health kits and 80
	/// energy on top of any current balances. It then refreshes the shown cash, gold and energy.
	/// </summary>
	public void _CollectFirstTimeRewardButton()
	{
		MusicController.Instance.PlayBonusSound ();

		ShowPanel (mainMenuPanel);

		PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 200);
		PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 20);
		PlayerPrefs.SetInt("GRENADE", PlayerPrefs.GetInt("GRENADE") + 5);
		PlayerPrefs.SetInt("HEALTHKIT", PlayerPrefs.GetInt("HEALTHKIT") + 5);
		PlayerPrefs.SetInt("ENERGY", PlayerPrefs.GetInt("ENERGY") + 80);

		UpdateText ();
	}

    // method is attached to the play button on main menu
    public void _PlayButton()
    {
        MusicController.Instance.PlayButtonSound();
        ShowPanel(levelSelectionPanel);
    }

    // method is attached to the level buttons on level selection panel
    public void _LevelButton(int level)
    {
        MusicController.Instance.PlayButtonSound();
        // Level 1 is always open; GameManager and the unlock levels purchase open the others.
        if (level == 1 || PlayerPrefs.GetInt("LEVEL-" + level).Equals(1))
        {
            PlayerPrefs.SetInt("SELECTEDLEVELINDEX", level);
            ShowPanel(missionSelectionPanel);
        }
    }

    // method is attached to the rate button on main menu
    public void _RateButton()
    {
        // The store page is built from the app's own identifier.
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
    }

    // method is attached to the share button on main menu
    public void _ShareButton()
    {
        // Android's share sheet with the store page that _RateButton opens.
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intent = new AndroidJavaObject("android.content.Intent");
        intent.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intent.Call<AndroidJavaObject>("setType", "text/plain");
        intent.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "https://play.google.com/store/apps/details?id=" + Application.identifier);
        AndroidJavaObject chooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intent, "Share");
        AndroidJavaObject currentActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("startActivity", chooser);
    }

    // method is attached to the more button on main menu
    public void _MoreButton()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
    }

    // method is attached to the setting button on main menu
    public void _SettingButton()
    {
        MusicController.Instance.PlayButtonSound();
		ShowPanel(settingPanel);
    }

    // method is attached to the MUSIC button on setting panel
	public void _MusicButton(GameObject musicOFFButton)
    {
        MusicController.Instance.PlayButtonSound();

		// The current state comes from the passed OFF button. If that button is hidden, music is
		// on and gets muted. If it is shown, music is off and gets unmuted.
		if (!musicOFFButton.activeSelf)
		{
			PlayerPrefs.SetInt ("MUSIC", 0);
			musicOFFButton.SetActive (true);
			backgroundMusic.mute = true;
		} 
		else
		{
			PlayerPrefs.SetInt ("MUSIC", 1);
			musicOFFButton.SetActive (false);
			backgroundMusic.mute = false;
		}
    }

    // method is attached to the SOUND button on setting panel
	public void _SoundButton(GameObject soundOFFButton)
    {
		// The SOUND pref is written here. The button sound plays only after this branch.
		if (!soundOFFButton.activeSelf)
		{
			PlayerPrefs.SetInt ("SOUND", 0);

			soundOFFButton.SetActive (true);
		}
		else
		{
			PlayerPrefs.SetInt ("SOUND", 1);

			soundOFFButton.SetActive (false);
		}

		MusicController.Instance.PlayButtonSound ();
    }

    // method is attached to the PRIVACY POLICY button on setting panel
    public void _PrivacyButton()
    {
        Application.OpenURL("https://privacy.example/privacy-policy/");
    }

    // method is attached to the quit button on main menu
    public void _QuitButton()
    {
        MusicController.Instance.PlayButtonSound();
        ShowPanel(quitPanel);
    }

    // method is attached to yes button on quit panel
    public void _YesButton()
    {
        Application.Quit();
    }

    // method is attached to cash shop button on main menu
    public void _CashShopButton()
    {
        // The shop panels open as overlays without ShowPanel, so the panel underneath stays
        // active. Its manager script is disabled to block purchases and upgrades behind the shop.
        // The matching back button enables it again.
        MusicController.Instance.PlayButtonSound();

		// disabling script, so that the player can't buy any weapon or upgrade weapon
		if(weaponShopPanel.activeInHierarchy)
		{
			weaponShopPanel.GetComponent<WeaponShopManager> ().enabled = false;
		}

		if(weaponUpgradePanel.activeInHierarchy)
		{
			weaponUpgradePanel.GetComponent<WeaponUpgradeManager> ().enabled = false;
		}

		if(missionSelectionPanel.activeInHierarchy)
		{
			missionSelectionPanel.GetComponent<MissionSelectionManager> ().enabled = false;
		}

		// *************************

		character.SetActive(false);
        cashShopPanel.SetActive(true);
    }

    // method is attached to gold shop button on main menu
    public void _GoldShopButton()
    {
        MusicController.Instance.PlayButtonSound();

		// disabling script, so that the player can't buy any weapon or upgrade weapon
		if(weaponShopPanel.activeInHierarchy)
		{
			weaponShopPanel.GetComponent<WeaponShopManager> ().enabled = false;
		}

		if(weaponUpgradePanel.activeInHierarchy)
		{
			weaponUpgradePanel.GetComponent<WeaponUpgradeManager> ().enabled = false;
		}

		if(missionSelectionPanel.activeInHierarchy)
		{
			missionSelectionPanel.GetComponent<MissionSelectionManager> ().enabled = false;
		}

		// *************************

		character.SetActive(false);
        goldShopPanel.SetActive(true);
    }

    // method is attached to energy shop button on main menu
    public void _EnergyShopButton()
    {
        MusicController.Instance.PlayButtonSound();

		// disabling script, so that the player can't buy any weapon or upgrade weapon
		if(weaponShopPanel.activeInHierarchy)
		{
			weaponShopPanel.GetComponent<WeaponShopManager> ().enabled = false;
		}

		if(weaponUpgradePanel.activeInHierarchy)
		{
			weaponUpgradePanel.GetComponent<WeaponUpgradeManager> ().enabled = false;
		}

		if(missionSelectionPanel.activeInHierarchy)
		{
			missionSelectionPanel.GetComponent<MissionSelectionManager> ().enabled = false;
		}

		// *************************

		character.SetActive(false);
		energyShopPanel.SetActive(true);
    }

    // this method is attached to back button present on cash shop panel
    // this method is also attached to back buttone present in video ad popup panel
    public void _BackFromCashShopButton()
    {
		// The character is shown again only when the main menu lies under the shop, because every
		// other panel is shown without it.
		if (mainMenuPanel.activeInHierarchy) 
		{
			character.SetActive (true);
		}

		// This undoes the disabling done when the shop opened, so a panel left disabled would stop
		// taking input.
		if (weaponShopPanel.activeInHierarchy) 
		{
			weaponShopPanel.GetComponent<WeaponShopManager> ().enabled = true;
		}

		if (weaponUpgradePanel.activeInHierarchy) 
		{
			weaponUpgradePanel.GetComponent<WeaponUpgradeManager> ().enabled = true;
		}

		if(missionSelectionPanel.activeInHierarchy)
		{
			missionSelectionPanel.GetComponent<MissionSelectionManager> ().enabled = true;
		}

		cashShopPanel.SetActive(false);
    }

    // this method is attached to back button present on gold shop panel 
    // this method is also attached to back buttone present in video ad popup panel
    public void _BackFromGoldShopButton()
    {
		if (mainMenuPanel.activeInHierarchy)
		{
			character.SetActive (true);
		}

		if (weaponShopPanel.activeInHierarchy) 
		{
			weaponShopPanel.GetComponent<WeaponShopManager> ().enabled = true;
		}

		if (weaponUpgradePanel.activeInHierarchy) 
		{
			weaponUpgradePanel.GetComponent<WeaponUpgradeManager> ().enabled = true;
		}

		if(missionSelectionPanel.activeInHierarchy)
		{
			missionSelectionPanel.GetComponent<MissionSelectionManager> ().enabled = true;
		}

		// The energy shop is also closed here. With too little gold, _BuyEnergyButton opens the
		// gold shop on top of the energy shop, so backing out returns past both.
		goldShopPanel.SetActive(false);
        energyShopPanel.SetActive(false);
    }

    // this method is attached to back button present on energy shop panel 
    // this method is also attached to back buttone present in video ad popup panel
    public void _BackFromEnergyShopButton()
    {
		if (mainMenuPanel.activeInHierarchy) 
		{
			character.SetActive (true);
		}

		if (weaponShopPanel.activeInHierarchy) 
		{
			weaponShopPanel.GetComponent<WeaponShopManager> ().enabled = true;
		}

		if (weaponUpgradePanel.activeInHierarchy) 
		{
			weaponUpgradePanel.GetComponent<WeaponUpgradeManager> ().enabled = true;
		}

		if(missionSelectionPanel.activeInHierarchy)
		{
			missionSelectionPanel.GetComponent<MissionSelectionManager> ().enabled = true;
		}

        energyShopPanel.SetActive(false);
    }

    // method is attached to the weapon shop button on main menu
    public void _WeaponShopButton()
    {
        MusicController.Instance.PlayButtonSound();
		ShowPanel(weaponShopPanel);
    }

    // method is attached to the daily bonus button on main menu
    public void _DailyBonusButton()
    {
        MusicController.Instance.PlayButtonSound();
		ShowPanel(dailyRewardPanel);
    }

    // method is attached to the spin wheel button on main menu
    public void _SpinWheelButton()
    {
        MusicController.Instance.PlayButtonSound();
		ShowPanel(spinWheelPanel);
    }

    // method is attached to the back button present in setting panel and quit panel
    public void _BackToMainMenu()
    {
        MusicController.Instance.PlayButtonSound();
        character.SetActive(true);
        ShowPanel(mainMenuPanel);
    }

    // method is attached to free cash button present on SPIN WHEEL panel 
    public void _FreeCashButton()
    {
        MusicController.Instance.PlayButtonSound();

		// The flag is set before the ad is requested, for reward handling outside this class. When
		// ADSUNLOCK is 1, no ad is shown and the flag stays set.
		freeCash = true;

		// ADSUNLOCK equal to 1 skips ads here and also skips banner requests in Start.
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) 
		{
			UnityAdsManager.Instance.ShowUnityRewardedVideoAd ();
		}
    }

    // method is attached to free gold button present on SPIN WHEEL panel 
    public void _FreeGoldButton()
    {
        MusicController.Instance.PlayButtonSound();

		freeGold = true;

		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1)
		{
			UnityAdsManager.Instance.ShowUnityRewardedVideoAd ();
		}
    }

    // method is attached to free energy button present on SPIN WHEEL panel 
    public void _FreeEnergyButton()
    {
        MusicController.Instance.PlayButtonSound();

		freeEnergy = true;

		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) 
		{
			UnityAdsManager.Instance.ShowUnityRewardedVideoAd ();
		}
    }

    // method is attached to BUY button present on Energy shop panel
    public void _BuyEnergyButton()
    {
        // Energy costs 15 gold for 50 energy. For example, 40 gold and 10 energy become 25 gold
        // and 60 energy. With less than 15 gold, the gold shop opens over the energy shop and
        // nothing is spent.
        if(PlayerPrefs.GetInt("GOLD") >= 15)
        {
			MusicController.Instance.PlayBonusSound ();

            PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 15);
            PlayerPrefs.SetInt("ENERGY", PlayerPrefs.GetInt("ENERGY") + 50);
            UpdateText();
            // _BackFromEnergyShopButton switches the panel underneath back on and closes the
            // energy shop; then _BackToMainMenu replaces every listed panel and shows the character.
            _BackFromEnergyShopButton();
            _BackToMainMenu();
        }
        else
        {
            _GoldShopButton();
        }
    }

    // ---------------------------------------------------

    // method is attached to BACK button present on mega pack panel
    public void _CloseMegaPackPanel()
    {
        // The character comes back because Start or the menu hid it while the bundle was shown.
        megaPackPanel.SetActive(false);
        character.SetActive(true);
    }

    // ---------------------------------------------------

    /// <summary>
    /// The following methods are attached the BUY buttons of IAP popup
    /// </summary>

    // method is attached to cash bundle 01 buy button
    public void _CashBundle01()
    {
        MusicController.Instance.PlayButtonSound();
        IAPManager.Instance.PurchaseCashBundle01();
    }

    // method is attached to cash bundle 02 buy button
    public void _CashBundle02()
    {
        MusicController.Instance.PlayButtonSound();
        IAPManager.Instance.PurchaseCashBundle02();
    }

    // method is attached to cash bundle 03 buy button
    public void _CashBundle03()
    {
        MusicController.Instance.PlayButtonSound();
        IAPManager.Instance.PurchaseCashBundle03();
    }

    // method is attached to gold bundle 01 buy button
    public void _GoldBundle01()
    {
        MusicController.Instance.PlayButtonSound();
        IAPManager.Instance.PurchaseGoldBundle01();
    }

    // method is attached to gold bundle 02 buy button
    public void _GoldBundle02()
    {
        MusicController.Instance.PlayButtonSound();
        IAPManager.Instance.PurchaseGoldBundle02();
    }

    // method is attached to gold bundle 03 buy button
    public void _GoldBundle03()
    {
        MusicController.Instance.PlayButtonSound();
        IAPManager.Instance.PurchaseGoldBundle03();
    }

    // method is attached to unlock all levels buy button
    public void _UnlockAllLevels()
    {
        MusicController.Instance.PlayButtonSound();
        IAPManager.Instance.PurchaseUnlockLevels();
    }

    // method is attached to mega pack buy button
    public void _MegaPack()
    {
        MusicController.Instance.PlayButtonSound();
        IAPManager.Instance.PurchaseMegaPack();
    }
}
