using UnityEngine;
using GoogleMobileAds.Api;

public class AllAdsScript : MonoBehaviour
{
    public static AllAdsScript Instance;

    void Start()
    {
        Instance = this;
    }

    // Only the banner, the third flag, is built.
    public void ShowAllAdsFunc(AdPosition position, bool flag1, bool flag2, bool banner, bool flag4, bool flag5, bool flag6)
    {
        if (banner)
            new BannerView(position).Show();
    }
}
