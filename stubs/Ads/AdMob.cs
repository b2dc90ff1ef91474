// Stand-ins for the AdMob ads and the iOS notifications that the farm's "Badge_Images" object holds:
// ads are not rebuilt here. They print what would be requested or shown.
using UnityEngine;

public class AdMobInterstitialAd : MonoBehaviour
{
    public void RequestInterstitial() { print("ad: interstitial requested"); }

    public void ShowInterstitial() { print("ad: interstitial shown"); }
}

public class AdMobBannerAd : MonoBehaviour
{
    public void ShowBanner() { print("ad: banner shown"); }
}

public class iOSLocalNotification : MonoBehaviour { }
