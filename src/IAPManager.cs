/*
 * Grants each paid product by changing PlayerPrefs: cash and gold bundles add to CASH and GOLD,
 * while the level pack and the weapon products set flags to 1. After a paid product, the main menu
 * reloads its texts through UpdateText if one is present. Only the first IAPManager to wake stays;
 * any later copy destroys its own object in Awake.
 */
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// In-app purchases, kept across scenes. Each Purchase... method asks the store for one product. The
/// store answers through ProcessPurchase when the product is paid, which grants it, and through
/// OnPurchaseFailed when it is not, which changes nothing.
/// </summary>
public class IAPManager : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Set by the first Awake and not cleared anywhere in this class.
    /// </summary>
    public static IAPManager Instance;

    private void Awake()
    {
        if (Instance != null)
        {
            // Destroys the whole duplicate object, together with any other components on it.
            Destroy(gameObject);
        } else
        {
            Instance = this;
            // Marks the object's root, so the object survives scene loads.
            DontDestroyOnLoad(gameObject);
        }
    }

    public void PurchaseCashBundle01()
    {
        // The id must match a case in ProcessPurchase. An id with no case there grants nothing but
        // still refreshes the menu.
        Store.InitiatePurchase(this, "cashbundle01");
    }

    public void PurchaseCashBundle02()
    {
        Store.InitiatePurchase(this, "cashbundle02");
    }

    public void PurchaseCashBundle03()
    {
        Store.InitiatePurchase(this, "cashbundle03");
    }

    public void PurchaseGoldBundle01()
    {
        Store.InitiatePurchase(this, "goldbundle01");
    }

    public void PurchaseGoldBundle02()
    {
        Store.InitiatePurchase(this, "goldbundle02");
    }

    public void PurchaseGoldBundle03()
    {
        Store.InitiatePurchase(this, "goldbundle03");
    }

    public void PurchaseUnlockLevels()
    {
        Store.InitiatePurchase(this, "unlocklevels");
    }

    public void PurchaseMegaPack()
    {
        Store.InitiatePurchase(this, "megapack");
    }

    public void PurchaseUnlockMK16()
    {
        Store.InitiatePurchase(this, "mk16");
    }

    public void PurchaseUnlockDragonOv()
    {
        Store.InitiatePurchase(this, "dragonov");
    }

    public void ProcessPurchase(Product product)
    {
        switch (product.id)
        {
            case "cashbundle01":
                // GetInt gives 0 for a missing key, so a first bundle with no saved CASH leaves it
                // at 1000.
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 1000);
                break;
            case "cashbundle02":
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 5000);
                break;
            case "cashbundle03":
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 10000);
                break;
            case "goldbundle01":
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 100);
                break;
            case "goldbundle02":
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 500);
                break;
            case "goldbundle03":
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 1000);
                break;
            case "unlocklevels":
                // Level 1 is always open; the level buttons read "LEVEL-" + level for the others.
                for (int level = 2; level <= 30; level++)
                {
                    // Sets 29 keys, LEVEL-2 through LEVEL-30, each to 1.
                    PlayerPrefs.SetInt("LEVEL-" + level, 1);
                }
                break;
            case "megapack":
                // The mega pack sets both flags the single weapon products set, plus ADSUNLOCK.
                PlayerPrefs.SetInt("MK16", 1);
                PlayerPrefs.SetInt("DragonOv", 1);
                PlayerPrefs.SetInt("ADSUNLOCK", 1);
                break;
            case "mk16":
                PlayerPrefs.SetInt("MK16", 1);
                break;
            case "dragonov":
                PlayerPrefs.SetInt("DragonOv", 1);
                break;
        }

        // Outside the main menu there may be no menu to refresh, and the call is skipped. The
        // prefs are written either way.
        if (MainMenuManager.Instance != null)
        {
            MainMenuManager.Instance.UpdateText();
        }
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A refused purchase grants nothing.
    }
}
