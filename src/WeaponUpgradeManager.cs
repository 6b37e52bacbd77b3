/*
 * Drives a weapon upgrade screen backed by PlayerPrefs. SELECTEDWEAPONFORUPGRADE names the weapon,
 * and integer keys made by appending DAMAGELEVEL, BURSTLEVEL, BULLETSLEVEL or RANGELEVEL to that
 * name hold its levels, beside shared CASH and GOLD balances. On enable, InitWeapons shows the
 * matching model and fills four stat bars, then UpdateText prices the next level of the selected
 * stat. Each tab handler sets one of four private flags before it calls UpdateText. _UpgradeButton
 * reads the same flag and level, then either spends currency and raises the level or calls a shop
 * method, and finally redraws both views unless the component was disabled in the meantime.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;


/// <summary>
/// Weapons share price tables in pairs that sit five apart in the weapons array: MP5 and AS50, AK47
/// and S32A, M4 and KSR29, C46 and DragonOv, MK16 and MSR. The price UpdateText shows for a pair,
/// stat and level matches what _UpgradeButton checks and deducts, so a price change has to be made
/// in both places. Damage, bullets and range run from level 0 to 5: levels 0 to 2 are bought with
/// CASH and levels 3 and 4 with GOLD. Burst has a single level, bought with GOLD.
/// </summary>
public class WeaponUpgradeManager : MonoBehaviour
{
	

	
	//Panels
    public GameObject weaponShopPanel;
    /// <summary>
    /// ShowPanel switches both panels off before it switches the requested one on. weaponShopPanel
    /// is the panel that _BackToWeaponShop returns to.
    /// </summary>
    public GameObject weaponUpgradePanel;



    /// <summary>
    /// InitWeapons sets this to the raw SELECTEDWEAPONFORUPGRADE value, so the label shows exactly
    /// the string that prefixes the level keys, case included.
    /// </summary>
    public Text weaponNameText;
    /// <summary>
    /// Holds the price of the next level for the selected stat. UpdateText writes it for levels 0
    /// to 4 and leaves it unchanged at the top level, where the upgrade button is hidden instead.
    /// </summary>
    public Text priceText;



    
    /// <summary>
    /// Filled to level × 0.2, so damage levels 1 to 5 give 0.2, 0.4 … 1.0. InitWeapons looks up a
    /// child named Text on each bar and writes the bar's label into its Text component.
    /// </summary>
    public Image damageFillBar;
    /// <summary>
    /// Filled with the raw burst level rather than a fraction, which fits its 0-to-1 range: level 1
    /// fills the bar and the label reads 1/1.
    /// </summary>
    public Image burstFillBar;
    /// <summary>
    /// Same 0.2-per-level scale as damage, read from the BULLETSLEVEL key.
    /// </summary>
    public Image bulletFillBar;
    /// <summary>
    /// Same 0.2-per-level scale as damage, read from the RANGELEVEL key.
    /// </summary>
    public Image rangeFillBar;




    //images
    public GameObject cashImage;
    /// <summary>
    /// goldImage and cashImage show which currency priceText is in. For each priced level
    /// UpdateText turns one on and the other off. Cash is used for levels 0 to 2 of damage, bullets
    /// and range. Gold is used for levels 3 and 4 and for burst.
    /// </summary>
    public GameObject goldImage;
    /// <summary>
    /// Visible while the selected stat can still be raised. UpdateText switches it back on at the
    /// start of every call.
    /// </summary>
    public GameObject upgradeButton;
    /// <summary>
    /// Shown in place of upgradeButton when the selected stat is at its top level, which is 5, or 1
    /// for burst.
    /// </summary>
    public GameObject upgradedButton;

    /// <summary>
    /// ShowBurstParticle switches this on for 0.28 seconds after each successful purchase. OnEnable
    /// switches it off in case a flash was cut short while it was showing.
    /// </summary>
    public GameObject burstParticleEffect;
    /// <summary>
    /// Indexed by tab: 0 damage, 1 burst, 2 bullets, 3 range. Each tab handler hides all entries
    /// and then shows its own, so the array needs at least four entries.
    /// </summary>
    public GameObject[] buttons;
    /// <summary>
    /// InitWeapons relies on this fixed order: MP5, AK47, M4, C46, MK16, AS50, S32A, KSR29,
    /// DragonOv, MSR at indices 0 to 9. Reordering the array in the scene changes which model each
    /// name shows.
    /// </summary>
    public GameObject[] weapons;



    /// <summary>
    /// These flags record which stat tab is selected. OnEnable and the four tab handlers set
    /// exactly one of them to true. UpdateText and _UpgradeButton test them with separate ifs, so
    /// that one-true rule is what limits each click to one price and one purchase.
    /// </summary>
    private bool isDamageButtonPressed = false;
    private bool isBurstButtonPressed = false;
    private bool isBulletButtonPressed = false;
    private bool isRangeButtonPressed = false;

    
    /// <summary>
    /// False from OnEnable until OnDisable sets it to true. _UpgradeButton checks it at the end and
    /// skips its redraw once the component has been disabled.
    /// </summary>
    private bool isShopButtonPressed = false;






    
    /// <summary>
    /// Rebuilds the screen each time the component is enabled. The damage tab becomes the selected
    /// one whatever was chosen on the last visit, and the model, bars and price are rebuilt from
    /// PlayerPrefs.
    /// </summary>
    void OnEnable ()
    {
        GoogleMobileAdsManager.Instance.RequestingBanners();
        // Clears the flag that OnDisable left set, so the redraw after a purchase runs again while
        // this screen is open.
        isShopButtonPressed = false;
        // A ShowBurstParticle coroutine stops if the GameObject is deactivated during its wait,
        // which would leave the effect on. Switching it off here means each visit starts without
        // the effect.
        burstParticleEffect.SetActive(false);

        // Damage is the default tab, matching buttons[0] below. The other three flags are cleared
        // explicitly because their values from the previous visit survive a disable and enable.
        isDamageButtonPressed = true;
        isBurstButtonPressed = false;
        isBulletButtonPressed = false;
        isRangeButtonPressed = false;



        // Shows only the damage entry, so the visible tab agrees with the flags just set.
        HideAllButtons();
        buttons[0].SetActive(true);

        


        // Both methods read SELECTEDWEAPONFORUPGRADE from PlayerPrefs on their own. UpdateText
        // also reads the tab flags, so this call has to come after they are set above.
        InitWeapons ();
        UpdateText ();

    }



    /// <summary>
    /// Sets the flag that stops _UpgradeButton's closing redraw, and hides every weapon model. As a
    /// result, a later OnEnable with a name InitWeapons does not recognise leaves no model showing.
    /// </summary>
    void OnDisable ()
    {
        // Setting this matters when the disable happens inside _UpgradeButton, for example through
        // a shop call: the check at the end of that method then skips the redraw.
        isShopButtonPressed = true;
        for (int i=0; i<weapons.Length; i++)
        {
            weapons [i].SetActive (false);
        }

    }




    /// <summary>
    /// Deactivates each weapon model. InitWeapons calls this only inside a matched case, so an
    /// unrecognised name leaves the models as they were.
    /// </summary>
    void HideAllWeapons ()
    {
        foreach (GameObject weapon in weapons)
        {
            weapon.SetActive (false);
        }
    }



    /// <summary>
    /// Deactivates each tab entry so the caller can then activate exactly one.
    /// </summary>
    void HideAllButtons ()
    {
        foreach (GameObject button in buttons)
        {
            button.SetActive (false);
        }
    }



    
    /// <summary>
    /// Shows the model for the weapon named in SELECTEDWEAPONFORUPGRADE and fills the four stat
    /// bars from that weapon's level keys. It rereads the stored name for each key, so a change to
    /// that value is picked up on the next call.
    /// </summary>
    void InitWeapons ()
	{

		// A name that matches no case activates no model. The name label and bars below are still
		// written, using whatever level keys that name produces.
		switch (PlayerPrefs.GetString ("SELECTEDWEAPONFORUPGRADE"))
		{

			// The case order follows the weapons array. Price tables are shared by index, so MP5
			// at 0 shares its prices with AS50 at 5.
			case "MP5":
			HideAllWeapons ();
				weapons [0].SetActive (true);
				break;

			case "AK47":
			HideAllWeapons ();
				weapons [1].SetActive (true);
				break;

			case "M4":
			HideAllWeapons ();
				weapons [2].SetActive (true);
				break;

			case "C46":
			HideAllWeapons ();
				weapons [3].SetActive (true);
				break;

			case "MK16":
			HideAllWeapons ();
				weapons [4].SetActive (true);
				break;

			// AS50 begins the second five. In UpdateText and _UpgradeButton, indices 5 to 9 reuse
			// the prices of indices 0 to 4.
			case "AS50":
			HideAllWeapons ();
				weapons [5].SetActive (true);
				break;

			case "S32A":
			HideAllWeapons ();
				weapons [6].SetActive (true);
				break;

			case "KSR29":
			HideAllWeapons ();
				weapons [7].SetActive (true);
				break;


			case "DragonOv":
			HideAllWeapons ();
				weapons [8].SetActive (true);
				break;

			case "MSR":
			HideAllWeapons ();
				weapons [9].SetActive (true);
				break;
            
		}



		weaponNameText.text = PlayerPrefs.GetString ("SELECTEDWEAPONFORUPGRADE");

        // The damage level is scaled by 0.2, so level 3 gives 0.6. A missing key reads as 0
        // through the default of PlayerPrefs.GetInt, so a stat never bought shows an empty bar.
        damageFillBar.fillAmount = (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE")+"DAMAGELEVEL")) * 0.2f;
        // The label is worked back from the bar rather than from the stored level: a fill of 0.6 ×
        // 5 gives 3, shown over 5. Image keeps fillAmount within 0 to 1, so a stored level above 5
        // would still read as 5.
        damageFillBar.transform.Find("Text").GetComponent<Text>().text = (damageFillBar.fillAmount * 5) + "/5";

        // Burst is stored as 0 or 1 and used directly as the fill, so the label is just the level
        // over 1.
        burstFillBar.fillAmount = PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL");
        burstFillBar.transform.Find("Text").GetComponent<Text>().text = burstFillBar.fillAmount + "/1";

        // The key is BULLETSLEVEL, plural, while the flag and tab use bullet. The spelling here
        // has to match the key that _UpgradeButton writes.
        bulletFillBar.fillAmount = (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL")) * 0.2f;
        bulletFillBar.transform.Find("Text").GetComponent<Text>().text = (bulletFillBar.fillAmount * 5) + "/5";

        // Range uses the damage scale: level 5 fills the bar completely, since 5 × 0.2 = 1.0.
        rangeFillBar.fillAmount = (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL")) * 0.2f;
		rangeFillBar.transform.Find ("Text").GetComponent<Text> ().text = (rangeFillBar.fillAmount * 5) + "/5";



	}
    


	/// <summary>
	/// Shows the cost and currency of the next level for the selected weapon and tab, or swaps in
	/// the upgraded button at the top level. It rereads the name and level from PlayerPrefs on each
	/// call, so calling it right after a purchase shows the new next price.
	/// </summary>
	void UpdateText()
	{
        // Reset first so that a maxed-out state left by another tab or weapon does not stay on
        // screen. Only the top-level cases flip this pair back.
        upgradeButton.SetActive(true);
        upgradedButton.SetActive(false);


        // The outer switch picks the price table for a weapon pair and the inner switch on the
        // level picks the row. A name outside the ten listed, or a level outside 0 to 5 (0 to 1
        // for burst), matches no case and leaves the price and currency images as they were.
        switch (PlayerPrefs.GetString (
			"SELECTEDWEAPONFORUPGRADE"
		)) {



			// Cheapest table. Damage, bullets and range cost 300, 600 and 900 cash for levels 0 to
			// 2, then 30 and 40 gold for levels 3 and 4. Burst costs 30 gold.
			case "MP5":
			case "AS50":

				// Only one of these four ifs finds its flag true, so each call writes at most one
				// price.
				if (isDamageButtonPressed == true) {
					switch (PlayerPrefs.GetInt (
						PlayerPrefs.GetString (
							"SELECTEDWEAPONFORUPGRADE"
						) + "DAMAGELEVEL"
					)) {
						// A stored level of 0 means nothing has been bought yet, so the price
						// shown is the cost of reaching level 1.
						case 0:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "300"+"";
							break;

						case 1:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "600"+"";
							break;

						case 2:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "900"+"";
							break;

						// From level 3 the currency changes: the gold image replaces the cash
						// image and the price is a gold amount.
						case 3:
							
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "30"+"";
							break;

						case 4:
							
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "40"+"";
							break;

						// Top level: no price is written, so priceText and the currency images
						// keep their last values, but the upgrade button is replaced by
						// upgradedButton.
						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}


				// Burst has a single purchasable level and is priced in gold from the start.
				if (isBurstButtonPressed == true) {
					
					switch (PlayerPrefs.GetInt (
						PlayerPrefs.GetString (
							"SELECTEDWEAPONFORUPGRADE"
						) + "BURSTLEVEL"
					)) {
						// Level 0 prices the one burst upgrade at 30 gold for this pair.
						case 0:
							
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "30"+"";
							break;

						// Level 1 is the burst maximum, matching the /1 label on its bar.
						case 1:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}


				// For this pair, bullets use the same five prices as damage.
				if (isBulletButtonPressed == true) {
					
					switch (PlayerPrefs.GetInt (
						PlayerPrefs.GetString (
							"SELECTEDWEAPONFORUPGRADE"
						) + "BULLETSLEVEL"
					)) {
						case 0:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "300"+"";
							break;

						case 1:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "600"+"";
							break;

						case 2:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "900"+"";
							break;

						case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "30"+"";
							break;

						case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "40"+"";
							break;

						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}

				// Range also copies the damage prices. Within a pair, the three stepped tables
				// differ only in the key they read.
				if (isRangeButtonPressed == true) {
				
					switch (PlayerPrefs.GetInt (
						PlayerPrefs.GetString (
							"SELECTEDWEAPONFORUPGRADE"
						) + "RANGELEVEL"
					)) {
						case 0:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "300"+"";
							break;

						case 1:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "600"+"";
							break;

						case 2:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "900"+"";
							break;

						case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "30"+"";
							break;

						case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "40"+"";
							break;

						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}


				break;






			// Second table. Damage, bullets and range cost 400, 700 and 1000 cash, then 40 and 60
			// gold. Burst costs 50 gold.
			case "AK47":
			case "S32A":


				if (isDamageButtonPressed == true) {
					
					switch (PlayerPrefs.GetInt (
						PlayerPrefs.GetString (
							"SELECTEDWEAPONFORUPGRADE"
						) + "DAMAGELEVEL"
					)) {
						case 0:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "400"+"";
							break;

						case 1:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "700"+"";

							break;

						case 2:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "1000"+"";
							break;

						case 3:
							
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "40"+"";
							break;

						case 4:
							
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "60"+"";
							break;

						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}


				// Burst for AK47 and S32A costs 50 gold at level 0.
				if (isBurstButtonPressed == true) {
					switch (PlayerPrefs.GetInt (
						PlayerPrefs.GetString (
							"SELECTEDWEAPONFORUPGRADE"
						) + "BURSTLEVEL"
					)) {
						case 0:
							
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "50"+"";

							break;

						case 1:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}


				// Bullets match the damage prices for this pair.
				if (isBulletButtonPressed == true) {
					switch (PlayerPrefs.GetInt (
						PlayerPrefs.GetString (
							"SELECTEDWEAPONFORUPGRADE"
						) + "BULLETSLEVEL"
					)) {
						case 0:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "400"+"";

							break;

						case 1:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "700"+"";

							break;

						case 2:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "1000"+"";
							break;

						case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "40"+"";
							break;

						case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "60"+"";
							break;

						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}

				if (isRangeButtonPressed == true) {
					
					switch (PlayerPrefs.GetInt (
						PlayerPrefs.GetString (
							"SELECTEDWEAPONFORUPGRADE"
						) + "RANGELEVEL"
					)) {
						case 0:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "400"+"";
							break;

						case 1:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "700"+"";
							break;

						case 2:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "1000"+"";
							break;

						case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "40"+"";
							break;

						case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "60"+"";
							break;

						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}

				break;






			// Third table: 500, 900 and 1200 cash, then 50 and 70 gold. Burst costs 80 gold.
			case "M4":
			case "KSR29":

				if (isDamageButtonPressed == true) {
					
					switch (PlayerPrefs.GetInt (
						PlayerPrefs.GetString (
							"SELECTEDWEAPONFORUPGRADE"
						) + "DAMAGELEVEL"
					)) {
						case 0:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "500"+"";
							break;

						case 1:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "900"+"";
							break;

						case 2:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "1200"+"";
							break;

						case 3:
							
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "50"+"";
							break;

						case 4:
							
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "70"+"";
							break;

						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}


				// Burst for M4 and KSR29 costs 80 gold.
				if (isBurstButtonPressed == true) {
					
					switch (PlayerPrefs.GetInt (
						PlayerPrefs.GetString (
							"SELECTEDWEAPONFORUPGRADE"
						) + "BURSTLEVEL"
					)) {
						case 0:
							
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "80"+"";
							break;

						case 1:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}


				if (isBulletButtonPressed == true) {
					switch (PlayerPrefs.GetInt (
						PlayerPrefs.GetString (
							"SELECTEDWEAPONFORUPGRADE"
						) + "BULLETSLEVEL"
					)) {
						case 0:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "500"+"";
							break;

						case 1:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "900"+"";
							break;

						case 2:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "1200"+"";
							break;

						case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "50"+"";
							break;

						case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "70"+"";
							break;

						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}

				if (isRangeButtonPressed == true) {
					switch (PlayerPrefs.GetInt (
						PlayerPrefs.GetString (
							"SELECTEDWEAPONFORUPGRADE"
						) + "RANGELEVEL"
					)) {
						case 0:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "500"+"";
							break;

						case 1:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "900"+"";
							break;

						case 2:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "1200"+"";
							break;

						case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "50"+"";
							break;

						case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "70"+"";
							break;

						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}
				break;







			// Fourth table: 600, 1000 and 1400 cash, then 60 and 80 gold. Burst costs 120 gold.
			case "C46":
			case "DragonOv":

				if (isDamageButtonPressed == true) {
					
					switch (PlayerPrefs.GetInt (
						PlayerPrefs.GetString (
							"SELECTEDWEAPONFORUPGRADE"
						) + "DAMAGELEVEL"
					)) {
						case 0:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "600"+"";
							break;

						case 1:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "1000"+"";
							break;

						case 2:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "1400"+"";
							break;

						case 3:
							
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "60"+"";
							break;

						case 4:
							
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "80"+"";
							break;

						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}


				// Burst for C46 and DragonOv costs 120 gold.
				if (isBurstButtonPressed == true) {
					
					switch (PlayerPrefs.GetInt (
						PlayerPrefs.GetString (
							"SELECTEDWEAPONFORUPGRADE"
						) + "BURSTLEVEL"
					)) {
						case 0:
							
							// Here the price is written before the images, unlike the other cases.
							// The order has no effect because nothing reads these values in
							// between.
							priceText.text = "120"+"";
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							break;

						case 1:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}


				if (isBulletButtonPressed == true) {
					
					switch (PlayerPrefs.GetInt (
						PlayerPrefs.GetString (
							"SELECTEDWEAPONFORUPGRADE"
						) + "BULLETSLEVEL"
					)) {
						case 0:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "600"+"";
							break;

						case 1:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "1000"+"";
							break;

						case 2:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "1400"+"";
							break;

						case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "60"+"";
							break;

						case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "80"+"";
							break;

						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}

				if (isRangeButtonPressed == true) {
					
					switch (PlayerPrefs.GetInt (
						PlayerPrefs.GetString (
							"SELECTEDWEAPONFORUPGRADE"
						) + "RANGELEVEL"
					)) {
						case 0:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "600"+"";
							break;

						case 1:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "1000"+"";
							break;

						case 2:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "1400"+"";
							break;

						case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "60"+"";
							break;

						case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "80"+"";
							break;

						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}
				break;







			// Most expensive table: 700, 1200 and 1500 cash, then 70 and 100 gold. Burst costs 150
			// gold.
			case "MK16":
			case "MSR":

				if (isDamageButtonPressed == true) {
					
					switch (PlayerPrefs.GetInt (
						PlayerPrefs.GetString (
							"SELECTEDWEAPONFORUPGRADE"
						) + "DAMAGELEVEL"
					)) {
						case 0:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "700"+"";
							break;

						case 1:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "1200"+"";
							break;

						case 2:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "1500"+"";
							break;

						case 3:
							
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "70"+"";
							break;

						case 4:
							
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "100"+"";
							break;

						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}


				// Burst for MK16 and MSR costs 150 gold.
				if (isBurstButtonPressed == true) {
					
					switch (PlayerPrefs.GetInt (
						PlayerPrefs.GetString (
							"SELECTEDWEAPONFORUPGRADE"
						) + "BURSTLEVEL"
					)) {
						case 0:
							
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "150"+"";
							break;

						case 1:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}


				if (isBulletButtonPressed == true) {
					switch (PlayerPrefs.GetInt (
						PlayerPrefs.GetString (
							"SELECTEDWEAPONFORUPGRADE"
						) + "BULLETSLEVEL"
					)) {
						case 0:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "700"+"";
							break;

						case 1:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "1200"+"";
							break;

						case 2:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "1500"+"";
							break;

						case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "70"+"";
							break;

						case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "100"+"";
							break;

						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}

				if (isRangeButtonPressed == true) {
					switch (PlayerPrefs.GetInt (
						PlayerPrefs.GetString (
							"SELECTEDWEAPONFORUPGRADE"
						) + "RANGELEVEL"
					)) {
						case 0:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "700"+"";
							break;

						case 1:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "1200"+"";
							break;

						case 2:
							
							goldImage.SetActive(false);
							cashImage.SetActive(true);
							priceText.text = "1500"+"";
							break;

						case 3:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "70"+"";
							break;

						case 4:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "100"+"";
							break;

						case 5:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
				}
				// There is no default case, so an unknown weapon name changes nothing beyond the
				// button reset at the top of the method.
				break;
		}
	}	






    

    /// <summary>
    /// Deactivates both panels and then activates the one passed in. The order matters: activating
    /// first would let the blanket deactivation switch the requested panel straight back off.
    /// </summary>
    void ShowPanel(GameObject panelToShow)
    {
        // These two calls cover the case where panelToShow is either of the two fields, so exactly
        // one of them ends up active.
        weaponShopPanel.SetActive(false);
        weaponUpgradePanel.SetActive(false);

        panelToShow.SetActive(true);
    }
    
    


    /// <summary>
    /// Flashes the effect for 0.28 seconds. Overlapping runs share one object, so an earlier run
    /// can switch it off before a later run's wait has finished.
    /// </summary>
    IEnumerator ShowBurstParticle()
    {
        burstParticleEffect.SetActive(true);
        // WaitForSeconds counts scaled time, so at a Time.timeScale of 0 the effect stays on until
        // time resumes.
        yield return new WaitForSeconds(0.28f);
        burstParticleEffect.SetActive(false);
    }



    //button click events
    public void _DamageButton()
    {
        // _DamageButton selects the damage tab: it plays the click sound, shows only buttons[0],
        // sets the damage flag alone and reprices through UpdateText. The flag changes must come
        // before UpdateText, which reads them.
        MusicController.Instance.PlayButtonSound();
        HideAllButtons();
        buttons[0].SetActive(true);

        isDamageButtonPressed = true;
        isBurstButtonPressed = false;
        isBulletButtonPressed = false;
        isRangeButtonPressed = false;
        
        UpdateText();
    }

    /// <summary>
    /// Same steps as the damage tab, for burst and buttons[1]. UpdateText then prices the single
    /// gold burst level or shows the upgraded button.
    /// </summary>
    public void _BurstButton()
    {
        MusicController.Instance.PlayButtonSound();
        HideAllButtons();
        buttons[1].SetActive(true);

        isDamageButtonPressed = false;
        isBurstButtonPressed = true;
        isBulletButtonPressed = false;
        isRangeButtonPressed = false;
        
        UpdateText();
    }

    /// <summary>
    /// Selects the bullets tab and buttons[2]. UpdateText then reads the BULLETSLEVEL key for it.
    /// </summary>
    public void _BulletButton()
    {
        MusicController.Instance.PlayButtonSound();
        HideAllButtons();
        buttons[2].SetActive(true);

        isDamageButtonPressed = false;
        isBurstButtonPressed = false;
        isBulletButtonPressed = true;
        isRangeButtonPressed = false;
        
        UpdateText();
    }

    /// <summary>
    /// Selects the range tab and buttons[3], then reprices from the RANGELEVEL key.
    /// </summary>
    public void _RangeButton()
    {
        MusicController.Instance.PlayButtonSound();
        HideAllButtons();
        buttons[3].SetActive(true);

        isDamageButtonPressed = false;
        isBurstButtonPressed = false;
        isBulletButtonPressed = false;
        isRangeButtonPressed = true;
        
        UpdateText();
    }



    /// <summary>
    /// Buys one level of the selected stat for the selected weapon. It compares the balance with
    /// the current level's price using &gt;=, so an exact balance is enough and leaves 0. On
    /// success it plays a sound, starts the flash, adds 1 to the level key, subtracts the price and
    /// calls the main menu manager's UpdateText. Otherwise it calls the cash or gold shop method
    /// that matches the currency. Levels with no case (5, or 1 for burst) do nothing here. The
    /// method ends by redrawing this screen.
    /// </summary>
    public void _UpgradeButton()
    {



        // Uses the same pairing as UpdateText. The prices in each block here must equal the ones
        // shown there for the same weapon, stat and level.
        switch(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE"))
		{

		   case "MP5":
		   case "AS50":

		   // These are separate ifs, not else-if. The one-true-flag rule kept by the tab handlers
		   // is what limits a click to one purchase.
		   if (isDamageButtonPressed)
		   {

		        // The level is read once to pick the case. The SetInt below reads it again to add
		        // 1, which gives the same value because nothing writes it in between.
		        switch (PlayerPrefs.GetInt (
					PlayerPrefs.GetString (
						"SELECTEDWEAPONFORUPGRADE"
					) + "DAMAGELEVEL"
				))	        
		        {
		            // Example: with CASH 300 at damage level 0, the check passes, the level
		            // becomes 1 and CASH drops to 0. With CASH 299, nothing is spent and the cash
		            // shop method is called instead.
		            case 0:

		            if (PlayerPrefs.GetInt ("CASH") >= 300)
		            {
	                    // Feedback comes before the writes. The coroutine runs on this component,
	                    // so it stops early if the object is deactivated during its wait.
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                // Writes the name plus DAMAGELEVEL as the stored value + 1. This is the
		                // same key that InitWeapons and UpdateText read.
		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                // The deduction happens after the level is raised. The balance is read
		                // again rather than reusing the value from the check, and both reads see
		                // the same number here.
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 300);
		                // Calls the main menu manager's UpdateText after the balance changes. This
		                // screen's own redraw happens once, at the end of the method.
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                // Not enough cash: nothing is written and the cash shop method is called.
		                // If that call disables this component, OnDisable sets isShopButtonPressed
		                // and the closing redraw is skipped.
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;


                    // Second cash step, 600 for this pair. The block repeats for each level with
                    // only the price and currency changing.
                    case 1:

                    if (PlayerPrefs.GetInt ("CASH") >= 600)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 600);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;




                    // Last cash step, at 900. After it the level is 3 and the next price is in
                    // gold.
                    case 2:

                    if (PlayerPrefs.GetInt ("CASH") >= 900)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 900);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    // From level 3 the check, the deduction and the fallback all use GOLD and the
                    // gold shop method instead of CASH.
                    case 3:
                    if (PlayerPrefs.GetInt ("GOLD") >= 30)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 30);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;






                    // Level 4 is the last purchasable step. Buying it sets the level to 5, which
                    // has no case here or among UpdateText's price rows, so the upgraded button
                    // shows instead.
                    case 4:
                    if (PlayerPrefs.GetInt ("GOLD") >= 40)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 40);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;
		        }
		   }


		   // Burst has one purchasable level. At BURSTLEVEL 1 no case matches, and the click only
		   // triggers the closing redraw.
		   if (isBurstButtonPressed)
		   {
		        
		        switch (PlayerPrefs.GetInt (
					PlayerPrefs.GetString (
						"SELECTEDWEAPONFORUPGRADE"
					) + "BURSTLEVEL"
				))
		        {
		            case 0:

		            // Burst is paid in gold only: 30 gold here, with the gold shop method called
		            // when the balance is short.
		            if (PlayerPrefs.GetInt ("GOLD") >= 30)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BURSTLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BURSTLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 30);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;
		        }
		   }


		   // Bullets repeat the damage block using the BULLETSLEVEL key, spelled as InitWeapons
		   // and UpdateText spell it.
		   if (isBulletButtonPressed)
		   {
		        
		        switch (PlayerPrefs.GetInt (
					PlayerPrefs.GetString (
						"SELECTEDWEAPONFORUPGRADE"
					) + "BULLETSLEVEL"
				))
		        {
		            case 0:

		            if (PlayerPrefs.GetInt ("CASH") >= 300)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 300);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 1:

                    if (PlayerPrefs.GetInt ("CASH") >= 600)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 600);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;






                    case 2:
                    if (PlayerPrefs.GetInt ("CASH") >= 900)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 900);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;






                    case 3:

                    if (PlayerPrefs.GetInt ("GOLD") >= 30)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 30);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;







                    case 4:
                    if (PlayerPrefs.GetInt ("GOLD") >= 40)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 40);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;
		        }
		   }


		   // Range repeats the damage block using the RANGELEVEL key and the same prices.
		   if (isRangeButtonPressed)
		   {
		        
		        switch (PlayerPrefs.GetInt (
					PlayerPrefs.GetString ("SELECTEDWEAPONFORUPGRADE"
					) + "RANGELEVEL"
				))
		        {
		            case 0:

		            if (PlayerPrefs.GetInt ("CASH") >= 300)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 300);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 1:

                    if (PlayerPrefs.GetInt ("CASH") >= 600)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 600);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;

                    case 2:

                    if (PlayerPrefs.GetInt ("CASH") >= 900)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 900);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 3:

                    if (PlayerPrefs.GetInt ("GOLD") >= 30)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 30);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;







                    case 4:

                    if (PlayerPrefs.GetInt ("GOLD") >= 40)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 40);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;
		        }
		   }

		   // Ends the MP5/AS50 block. With no default case, a weapon name outside the ten buys
		   // nothing and goes straight to the redraw.
		   break;




		   // Second price table, matching UpdateText: 400, 700 and 1000 cash, then 40 and 60 gold.
		   // Burst costs 50 gold.
		   case "AK47":
		   case "S32A":

		   if (isDamageButtonPressed)
		   {

		        switch (PlayerPrefs.GetInt (
					PlayerPrefs.GetString (
						"SELECTEDWEAPONFORUPGRADE"
					) + "DAMAGELEVEL"
				))	        
		        {
		            case 0:

		            // Example: CASH 1000 buys level 0 to 1 for 400 and leaves 600. That is short
		            // of the 700 asked at level 1, so the next click calls the cash shop method.
		            if (PlayerPrefs.GetInt ("CASH") >= 400)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 400);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 1:

                    if (PlayerPrefs.GetInt ("CASH") >= 700)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 700);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;








                    case 2:

                    if (PlayerPrefs.GetInt ("CASH") >= 1000)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 1000);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 3:
                    // This pair switches to gold at level 3, at 40 gold.
                    if (PlayerPrefs.GetInt ("GOLD") >= 40)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 40);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;






                    case 4:
                    if (PlayerPrefs.GetInt ("GOLD") >= 60)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 60);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;
		        }
		   }


		   // Burst for AK47 and S32A costs 50 gold.
		   if (isBurstButtonPressed)
		   {
		        
		        switch (PlayerPrefs.GetInt (
					PlayerPrefs.GetString (
						"SELECTEDWEAPONFORUPGRADE"
					) + "BURSTLEVEL"
				))
		        {
		            case 0:

		            if (PlayerPrefs.GetInt ("GOLD") >= 50)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BURSTLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BURSTLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 50);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;
		        }
		   }


		   if (isBulletButtonPressed)
		   {
		        
		        switch (PlayerPrefs.GetInt (
					PlayerPrefs.GetString (
						"SELECTEDWEAPONFORUPGRADE"
					) + "BULLETSLEVEL"
				))
		        {
		            case 0:

		            if (PlayerPrefs.GetInt ("CASH") >= 400)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 400);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 1:

                    if (PlayerPrefs.GetInt ("CASH") >= 700)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 700);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 2:

                    if (PlayerPrefs.GetInt ("CASH") >= 1000)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 1000);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 3:

                    if (PlayerPrefs.GetInt ("GOLD") >= 40)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 40);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;







                    case 4:
                    if (PlayerPrefs.GetInt ("GOLD") >= 60)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 60);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;
		        }
		   }


		   if (isRangeButtonPressed)
		   {
		        
		        switch (PlayerPrefs.GetInt (
					PlayerPrefs.GetString (
						"SELECTEDWEAPONFORUPGRADE"
					) + "RANGELEVEL"
				))
		        {
		            case 0:

		            if (PlayerPrefs.GetInt ("CASH") >= 400)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 400);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 1:

                    if (PlayerPrefs.GetInt ("CASH") >= 700)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 700);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 2:

                    if (PlayerPrefs.GetInt ("CASH") >= 1000)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 1000);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 3:

                    if (PlayerPrefs.GetInt ("GOLD") >=40)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 40);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;






                    case 4:

                    if (PlayerPrefs.GetInt ("GOLD") >= 60)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 60);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;
		        }
		   }
		   break;


			// Third table: 500, 900 and 1200 cash, then 50 and 70 gold. Burst costs 80 gold.
			case "M4":
		   	case "KSR29":

		   if (isDamageButtonPressed)
		   {

		        // The same level key as the multi-line form used elsewhere, written on one line.
		        switch (PlayerPrefs.GetInt (PlayerPrefs.GetString ("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL"))	        
		        {
		            case 0:

		            if (PlayerPrefs.GetInt ("CASH") >= 500)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 500);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 1:

                    if (PlayerPrefs.GetInt ("CASH") >= 900)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 900);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 2:

                    if (PlayerPrefs.GetInt ("CASH") >= 1200)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 1200);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 3:
                    if (PlayerPrefs.GetInt ("GOLD") >= 50)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 50);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;






                    case 4:
                    if (PlayerPrefs.GetInt ("GOLD") >= 70)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 70);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;
		        }
		   }


		   if (isBurstButtonPressed)
		   {
		        switch (PlayerPrefs.GetInt (
					PlayerPrefs.GetString (
						"SELECTEDWEAPONFORUPGRADE"
					) + "BURSTLEVEL"
				))
		        {
		            case 0:

		            // 80 gold buys the burst level for M4 and KSR29.
		            if (PlayerPrefs.GetInt ("GOLD") >= 80)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BURSTLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BURSTLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 80);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;
		        }
		   }


		   if (isBulletButtonPressed)
		   {
		        
		        switch (PlayerPrefs.GetInt (
					PlayerPrefs.GetString (
						"SELECTEDWEAPONFORUPGRADE"
					) + "BULLETSLEVEL"
				))
		        {
		            case 0:

		            if (PlayerPrefs.GetInt ("CASH") >= 500)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 500);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 1:

                    if (PlayerPrefs.GetInt ("CASH") >= 900)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 900);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 2:

                    if (PlayerPrefs.GetInt ("CASH") >= 1200)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 1200);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 3:

                    if (PlayerPrefs.GetInt ("GOLD") >= 50)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 50);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;







                    case 4:

                    if (PlayerPrefs.GetInt ("GOLD") >= 70)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 70);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;
		        }
		   }


		   if (isRangeButtonPressed)
		   {
		        
		        switch (PlayerPrefs.GetInt (
					PlayerPrefs.GetString (
						"SELECTEDWEAPONFORUPGRADE"
					) + "RANGELEVEL"
				))
		        {
		            case 0:

		            if (PlayerPrefs.GetInt ("CASH") >= 500)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 500);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;






                    case 1:

                    if (PlayerPrefs.GetInt ("CASH") >= 900)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 900);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 2:

                    if (PlayerPrefs.GetInt ("CASH") >= 1200)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 1200);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 3:

                    if (PlayerPrefs.GetInt ("GOLD") >= 50)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 50);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;






                    case 4:

                    if (PlayerPrefs.GetInt ("GOLD") >= 70)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 70);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;
		        }
		   }
		   break;



			// Same step structure as the other pairs, at the prices UpdateText shows for C46 and DragonOv:
			// 600, 1000 and 1400 cash, then 60 and 80 gold. Burst costs 120 gold.
			case "C46":
			// DragonOv, at index 8, shares this table with C46 at index 3.
			case "DragonOv":

		   if (isDamageButtonPressed)
		   {

		        switch (PlayerPrefs.GetInt (
					PlayerPrefs.GetString (
						"SELECTEDWEAPONFORUPGRADE"
					) + "DAMAGELEVEL"
				))	        
		        {
		            case 0:

		            // Example: CASH 600 is exactly enough at level 0 and leaves 0.
		            if (PlayerPrefs.GetInt ("CASH") >= 600)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 600);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 1:

                    if (PlayerPrefs.GetInt ("CASH") >= 1000)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 1000);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 2:

                    if (PlayerPrefs.GetInt ("CASH") >= 1400)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 1400);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 3:
                    if (PlayerPrefs.GetInt ("GOLD") >= 60)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 60);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;






                    case 4:
                    if (PlayerPrefs.GetInt ("GOLD") >= 80)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 80);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;
		        }
		   }


		   if (isBurstButtonPressed)
		   {
		        
		        switch (PlayerPrefs.GetInt (
					PlayerPrefs.GetString (
						"SELECTEDWEAPONFORUPGRADE"
					) + "BURSTLEVEL"
				))
		        {
		            case 0:

		            if (PlayerPrefs.GetInt ("GOLD") >= 120)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BURSTLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BURSTLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 120);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;
		        }
		   }


		   if (isBulletButtonPressed)
		   {
		        
		        // A single-line form of the BULLETSLEVEL key, identical to the key written below.
		        switch (PlayerPrefs.GetInt (PlayerPrefs.GetString ("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL"))
		        {
		            case 0:

		            if (PlayerPrefs.GetInt ("CASH") >= 600)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 600);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 1:

                    if (PlayerPrefs.GetInt ("CASH") >= 1000)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 1000);
		                MainMenuManager.Instance.UpdateText();

		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;






                    case 2:

                    if (PlayerPrefs.GetInt ("CASH") >= 1400)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							)  + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 1400);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 3:

                    if (PlayerPrefs.GetInt ("GOLD") >= 60)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 60);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;







                    case 4:

                    if (PlayerPrefs.GetInt ("GOLD") >= 80)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 80);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;
		        }
		   }


		   if (isRangeButtonPressed)
		   {
		        switch (PlayerPrefs.GetInt (
					PlayerPrefs.GetString (
						"SELECTEDWEAPONFORUPGRADE"
					) + "RANGELEVEL"
				))
		        {
		            case 0:

		            if (PlayerPrefs.GetInt ("CASH") >= 600)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 600);
		                MainMenuManager.Instance.UpdateText();

		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 1:

                    if (PlayerPrefs.GetInt ("CASH") >= 1000)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 1000);
		                MainMenuManager.Instance.UpdateText();

		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;






                    case 2:
                    if (PlayerPrefs.GetInt ("CASH") >= 1400)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 1400);
		                MainMenuManager.Instance.UpdateText();

		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;






                    case 3:

                    if (PlayerPrefs.GetInt ("GOLD") >= 60)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 60);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;






                    case 4:

                    if (PlayerPrefs.GetInt ("GOLD") >= 80)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 80);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;
		        }
		   }
		   break;






		   // Top table: 700, 1200 and 1500 cash, then 70 and 100 gold. Burst costs 150 gold.
		   case "MK16":
		   case "MSR":

		   if (isDamageButtonPressed)
		   {

		        switch (PlayerPrefs.GetInt (
					PlayerPrefs.GetString (
						"SELECTEDWEAPONFORUPGRADE"
					) + "DAMAGELEVEL"
				))	        
		        {
		            case 0:

		            // Example: CASH 3400 covers all three cash steps (700 + 1200 + 1500) and ends
		            // at 0 with the level at 3. The next two steps need 70 and then 100 gold.
		            if (PlayerPrefs.GetInt ("CASH") >= 700)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 700);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 1:

                    if (PlayerPrefs.GetInt ("CASH") >= 1200)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 1200);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 2:

                    if (PlayerPrefs.GetInt ("CASH") >= 1500)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 1500);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;






                    case 3:

                    if (PlayerPrefs.GetInt ("GOLD") >= 70)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 70);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;







                    case 4:
                    // Final damage step: 100 gold takes the level to 5, after which UpdateText
                    // shows the upgraded button for this tab.
                    if (PlayerPrefs.GetInt ("GOLD") >= 100)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "DAMAGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "DAMAGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 100);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;
		        }
		   }


		   if (isBurstButtonPressed)
		   {
		        
		        switch (PlayerPrefs.GetInt (
					PlayerPrefs.GetString (
						"SELECTEDWEAPONFORUPGRADE"
					) + "BURSTLEVEL"
				))
		        {
		            case 0:

		            // 150 gold, the highest single gold price in this method, buys the burst level
		            // for MK16 and MSR.
		            if (PlayerPrefs.GetInt ("GOLD") >= 150)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BURSTLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BURSTLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 150);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;
		        }
		   }


		   if (isBulletButtonPressed)
		   {
		        
		        switch (PlayerPrefs.GetInt (
					PlayerPrefs.GetString (
						"SELECTEDWEAPONFORUPGRADE"
					) + "BULLETSLEVEL"
				))
		        {
		            case 0:

		            if (PlayerPrefs.GetInt ("CASH") >= 700)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 700);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 1:

                    if (PlayerPrefs.GetInt ("CASH") >= 1200)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 1200);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 2:

                    if (PlayerPrefs.GetInt ("CASH") >= 1500)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 1500);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 3:

                    if (PlayerPrefs.GetInt ("GOLD") >= 70)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 70);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;







                    case 4:

                    if (PlayerPrefs.GetInt ("GOLD") >= 100)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "BULLETSLEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "BULLETSLEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 100);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;
		        }
		   }


		   if (isRangeButtonPressed)
		   {
		        
		        switch (PlayerPrefs.GetInt (
					PlayerPrefs.GetString (
						"SELECTEDWEAPONFORUPGRADE"
					) + "RANGELEVEL"
				))
		        {
		            case 0:

		            if (PlayerPrefs.GetInt ("CASH") >= 700)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 700);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 1:

                    if (PlayerPrefs.GetInt ("CASH") >= 1200)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 1200);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;







                    case 2:

                    if (PlayerPrefs.GetInt ("CASH") >= 1500)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("CASH", PlayerPrefs.GetInt ("CASH") - 1500);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._CashShopButton();
		            }
		            break;






                    case 3:

                    if (PlayerPrefs.GetInt ("GOLD") >= 70)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 70);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;






                    case 4:
                    if (PlayerPrefs.GetInt ("GOLD") >= 100)
		            {
	                    MusicController.Instance.PlayPowerUpSound();
	                    StartCoroutine(ShowBurstParticle());

		                PlayerPrefs.SetInt (
							PlayerPrefs.GetString (
								"SELECTEDWEAPONFORUPGRADE"
							) + "RANGELEVEL", PlayerPrefs.GetInt (
								PlayerPrefs.GetString (
									"SELECTEDWEAPONFORUPGRADE"
								) + "RANGELEVEL"
							) + 1
						);
		                PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 100);
		                MainMenuManager.Instance.UpdateText();
		            }

		            else
		            {
		                MainMenuManager.Instance._GoldShopButton();
		            }
		            break;
		        }
		   }
		   // Closes the last pair. The switch has no default.
		   break;



		}

        // Redraws the model, bars, name and price so the new level and next price show. The check
        // skips this once OnDisable has run, which happens if a shop call above deactivated this
        // screen.
        if (isShopButtonPressed == false)
        {
            // InitWeapons refreshes the model and bars. UpdateText then resets the buttons and
            // shows the next level's price, or the upgraded button if the stat has just reached
            // its top level.
            InitWeapons();
            UpdateText();
        }
	}

    /// <summary>
    /// Plays the click sound and switches to weaponShopPanel through ShowPanel, which deactivates
    /// weaponUpgradePanel. If this component sits under that panel, its OnDisable runs as a result.
    /// </summary>
    public void _BackToWeaponShop()
    {
        MusicController.Instance.PlayButtonSound();
        ShowPanel(weaponShopPanel);
    }

}
