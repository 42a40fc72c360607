/*
 * Shows banner and repeating interstitial ads through AdService, using the iOS or Android unit ID
 * from PlayerManagment to match the platform. Ads show only while both PlayerManagment ad flags
 * are true. WaitForInterstitialAds starts a coroutine that waits the configured interval, shows an
 * ad, stamps the time and waits again until a flag turns false.
 */
using System;
using System.Collections;
using UnityEngine;

public class PhoenixAds : MonoBehaviour
{
    public static PhoenixAds Instance;

    void Awake()
    {
        Instance = this;
    }

    public void ShowBanner()
    {
        if (PlayerManagment.IsAdsShow && PlayerManagment.IsAdminAdsShow)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
                AdService.ShowBanner(PlayerManagment.AdsiOSBannerId);
            else
                AdService.ShowBanner(PlayerManagment.AdsAndroidBannerId);
        }
    }

    public void WaitForInterstitialAds()
    {
        StartCoroutine(SC_WaitForInterstitialAds());
    }

    IEnumerator SC_WaitForInterstitialAds()
    {
        // Convert.ToSingle parses the interval string: a null interval gives 0 and a non-numeric
        // one throws.
        yield return new WaitForSeconds(Convert.ToSingle(PlayerManagment.InterstitialShowIntervalInSec));
        while (PlayerManagment.IsAdsShow && PlayerManagment.IsAdminAdsShow)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
                AdService.ShowInterstitial(PlayerManagment.AdsiOSInterstitialId);
            else
                AdService.ShowInterstitial(PlayerManagment.AdsAndroidInterstitialId);
            PlayerManagment.GameInterstitialTime = DateTime.Now.Ticks.ToString();
            yield return new WaitForSeconds(Convert.ToSingle(PlayerManagment.InterstitialShowIntervalInSec));
        }
    }
}
