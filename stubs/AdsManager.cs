// Stand-in for the ad service: shows no ad, prints what it would show and keeps whether the top
// banner is up.
using UnityEngine;

public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();

    public bool bannerAtTopCenter;

    public void ShowInterstitial_1st() => Debug.Log("[ad] interstitial");

    public void ShowBannerAtTopCenter()
    {
        bannerAtTopCenter = true;
        Debug.Log("[ad] banner at top center shown");
    }

    public void HideBannerAtTopCenter()
    {
        bannerAtTopCenter = false;
        Debug.Log("[ad] banner at top center hidden");
    }
}
