// Stand-in for the Google mobile ads service: a singleton kept across scenes whose calls each write
// one line and show nothing.
using UnityEngine;

public class GoogleMobileAdsManager : MonoBehaviour
{
    public static GoogleMobileAdsManager Instance;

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

    public void RequestingBanners()
    {
        Host.Write("banner requested");
    }

    public void ShowBanner()
    {
        Host.Write("banner shown");
    }

    public void ShowInterstitial()
    {
        Host.Write("interstitial shown");
    }
}
