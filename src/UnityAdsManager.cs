using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Video ads, kept across scenes. A rewarded video watched to the end pays the free reward that
/// MainMenuManager flagged on the spin wheel panel: 200 cash, 5 gold or 5 energy, the amounts the
/// wheel itself pays.
/// </summary>
public class UnityAdsManager : MonoBehaviour
{
    public static UnityAdsManager Instance;

    private void Awake()
    {
        if (Instance != null)
        {
            Destroy(gameObject);
        } else
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }

    public bool IsVideoReady()
    {
        return Advertisement.IsReady("video");
    }

    public void ShowUnityVideoAd()
    {
        Advertisement.Show("video");
    }

    public void ShowUnityRewardedVideoAd()
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show("rewardedVideo", options);
    }

    void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            MainMenuManager menu = MainMenuManager.Instance;

            if (menu.freeCash)
            {
                menu.freeCash = false;
                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 200);
            }

            if (menu.freeGold)
            {
                menu.freeGold = false;
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 5);
            }

            if (menu.freeEnergy)
            {
                menu.freeEnergy = false;
                PlayerPrefs.SetInt("ENERGY", PlayerPrefs.GetInt("ENERGY") + 5);
            }

            MusicController.Instance.PlayBonusSound();
            menu.UpdateText();
        }
    }
}
