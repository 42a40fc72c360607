/// <summary>
/// Holds app-wide settings as static fields shared by the other scripts. PhoenixAds reads the ad
/// flags, the interval and the per-platform unit IDs, and writes GameInterstitialTime.
/// VersionUpdater reads the store versions and hard-update flags, PhoenixNotification reads the
/// leave message, and Program may replace OurAPIGetLink. Numbers and flags are also kept as
/// strings, so readers convert them: the interval goes through Convert.ToSingle, versions through
/// System.Version, and the hard flag is compared with "1". Every field except OurAPIGetLink starts
/// as null or false until it is assigned.
/// </summary>
public static class PlayerManagment
{
    public static string OurAPIGetLink = "https://settings.example/api/keywords";

    public static bool IsAPILoad;
    public static bool IsAdsShow;
    public static bool IsAdminAdsShow;
    public static bool IsOurStoreLoad;
    public static bool IsPlayingScreenBannerShow;

    public static string GameStartTime;
    public static string GameInterstitialTime;
    public static string AdsiOSBannerId;
    public static string AdsiOSInterstitialId;
    public static string AdsiOSVideoId;
    public static string AdsAndroidBannerId;
    public static string AdsAndroidInterstitialId;
    public static string AdsAndroidVideoId;
    public static string AppStoreHomepage;
    public static string PlayStoreHomepage;
    public static string FacebookPageLink;
    public static string APIOurStoreLink;
    public static string RateCompulsoryTimeSec;
    public static string RemoveAdsPopupShowInSec;
    public static string RemoveAdsPopupShowGamePlay;
    public static string MinimumInterstitialShowInSec;
    public static string MinimumInterstitialShowInGamePlay;
    public static string InterstitialShowIntervalInSec;
    public static string AdblockTimeInSec;
    public static string InterstitialSkipAfterLoad;
    public static string shareMsgAndroid;
    public static string shareMsgiOS;
    public static string LocalNotiLeaveMsg;
    public static string BannerAdsSec;
    public static string PageInterstitialDelay;
    public static string FbAppAndroidId;
    public static string FbAppiOSId;
    public static string HardAndroid;
    public static string HardiOS;
    public static string VersioniOS;
    public static string VersionAndroid;
    public static string HardiOSMsg;
    public static string HardAnroidMsg;
    public static string AndroidGameId;
    public static string iOSGameId;
    public static string AndroidGamePlacementId;
    public static string iOSGamePlacementId;
}
