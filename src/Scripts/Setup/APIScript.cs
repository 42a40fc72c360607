/*
 * Loads the app's remote settings at startup and publishes them into static fields of
 * PlayerManagment and MarketingScript, while keeping a copy of every value in DatabaseScript.
 * Start decides, from whether the marketing bundle is installed and from Android permissions, when
 * ApiCall runs; PermissionDone runs it again after a one-second delay. ApiCall picks one of three
 * loaders: a fresh server fetch (ApiCallSaveInDB), a read of the cached database values
 * (GetDatabaseValue), or a fallback (SetDefaultValue). It chooses using a once-per-day date stamp
 * and, on the marketing path, a five-minute tick stamp. A successful fetch stores each
 * keyword/value pair and the raw JSON under KDefaultDB, which the fallback reuses; the embedded
 * JSON is used only when nothing is cached, and PlayerManagment.IsAPILoad stops the sequence from
 * running twice.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using AlneZo;
using System;

/// <summary>
/// Apart from the static Instance handle and the embedded JSON, the class holds no state of its
/// own; every loaded value goes into other classes' static fields or into the database.
/// </summary>
public class APIScript : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake. If several copies exist, the one whose Awake runs last is the one stored.
    /// </summary>
    public static APIScript Instance;

    /// <summary>
    /// Mirrors the server response so JsonUtility can parse it. JsonUtility needs [Serializable]
    /// and public fields whose names match the JSON keys exactly, so renaming a field silently
    /// leaves it at its default.
    /// </summary>
    [Serializable]
    public struct RootObjectAPIJsonResponse
    {
        /// <summary>
        /// Only a true status makes ApiCallSaveInDB store the data. Anything else sends it to
        /// SetDefaultValue.
        /// </summary>
        public bool status;
        public string message;
        /// <summary>
        /// Each pair's keyword is used directly as a database key by SetDataWithoutKey, and
        /// GetValue looks keywords up here, first match first.
        /// </summary>
        public KeyValueDisc[] data;

        /// <summary>
        /// The settings arrive as an array of keyword/value pairs rather than a JSON object of
        /// named fields, because JsonUtility cannot deserialize dictionaries.
        /// </summary>
        [Serializable]
        public struct KeyValueDisc
        {
            public string keyword;
            public string value;
        }
    }

    /// <summary>
    /// Fallback settings in the same shape as a server response. SetDefaultValue parses it only
    /// when no earlier response is cached under KDefaultDB, and then caches it there, so after one
    /// use it is not read again.
    /// </summary>
    private string newJson = "\r\n    {\"status\":\"true\",\"message\":\"Successfully Data Received.\",\r\n       \"data\":[\r\n\r\n              {\"keyword\":\"KCoinBuyPrice\",\"value\":\"500,1100,1600,2200,3000\"},\r\n              {\"keyword\":\"KIsAdminAdsShow\",\"value\":\"true\"},\r\n              {\"keyword\":\"KiOShp\",\"value\":\"itms-apps://itunes.apple.com/artist/id0000000000\"},\r\n              {\"keyword\":\"KPlayhp\",\"value\":\"https://play.google.com/store/apps/developer?id=Example+Studio\"},\r\n\r\n              {\"keyword\":\"KiOSBnrId\",\"value\":\"YOUR_IOS_BANNER_ID\"},\r\n              {\"keyword\":\"KiOSInterId\",\"value\":\"YOUR_IOS_INTERSTITIAL_ID\"},\r\n              {\"keyword\":\"KiOSVideoId\",\"value\":\"YOUR_IOS_VIDEO_ID\"},\r\n\r\n              {\"keyword\":\"KAroidBnrId\",\"value\":\"YOUR_ANDROID_BANNER_ID\"},\r\n              {\"keyword\":\"KAroidInterId\",\"value\":\"YOUR_ANDROID_INTERSTITIAL_ID\"},\r\n              {\"keyword\":\"KAroidVideoId\",\"value\":\"YOUR_ANDROID_VIDEO_ID\"},\r\n\r\n              {\"keyword\":\"KFbLink\",\"value\":\"https://www.facebook.com/examplestudio/\"},\r\n              {\"keyword\":\"KFbPlayId\",\"value\":\"fb://page/YOUR_FACEBOOK_PAGE_ID\"},\r\n              {\"keyword\":\"KFbiOSId\",\"value\":\"fb://profile/YOUR_FACEBOOK_PAGE_ID\"},\r\n              {\"keyword\":\"KIsStore\",\"value\":\"false\"},\r\n              {\"keyword\":\"KAPIStore\",\"value\":\"\"},\r\n              {\"keyword\":\"KRateCompSec\",\"value\":\"900\"},\r\n              {\"keyword\":\"KRemovePopSec\",\"value\":\"900\"},\r\n              {\"keyword\":\"KRemovePopCnt\",\"value\":\"5\"},\r\n              {\"keyword\":\"KIsPlayScrBnr\",\"value\":\"false\"},\r\n              {\"keyword\":\"KMinInterSec\",\"value\":\"900\"},\r\n              {\"keyword\":\"KMinInterCnt\",\"value\":\"5\"},\r\n              {\"keyword\":\"KInterIntervalSec\",\"value\":\"240\"},\r\n              {\"keyword\":\"KAdblockSec\",\"value\":\"7200\"},\r\n              {\"keyword\":\"KInterSkipAfterLoad\",\"value\":\"0\"},\r\n              {\"keyword\":\"KPageInterDelay\",\"value\":\"5\"},\r\n              {\"keyword\":\"KshrMsgAroid\",\"value\":\"\"},\r\n              {\"keyword\":\"KshrMsgiOS\",\"value\":\"\"},\r\n              {\"keyword\":\"KAndroidGameId\",\"value\":\"YOUR_ANDROID_GAME_ID\"},\r\n              {\"keyword\":\"KiOSGameId\",\"value\":\"YOUR_IOS_GAME_ID\"},\r\n              {\"keyword\":\"KAndroidGamePlacementId\",\"value\":\"rewardedVideo\"},\r\n              {\"keyword\":\"KiOSGamePlacementId\",\"value\":\"rewardedVideo\"},\r\n              {\"keyword\":\"KReminMsg\",\"value\":\"\"},\r\n              {\"keyword\":\"KBnrAdsSec\",\"value\":\"0\"},\r\n              {\"keyword\":\"KHrdiOS\",\"value\":\"0\"},\r\n              {\"keyword\":\"KHrdAroid\",\"value\":\"0\"},\r\n              {\"keyword\":\"KViOS\",\"value\":\"1.0\"},\r\n              {\"keyword\":\"KVAroid\",\"value\":\"1.0\"},\r\n              {\"keyword\":\"KHiOSMsg\",\"value\":\"\"},\r\n              {\"keyword\":\"KHAroidMsg\",\"value\":\"\"},\r\n              {\"keyword\":\"KMInterCnt\",\"value\":\"5\"},\r\n              {\"keyword\":\"KMAPI\",\"value\":\"https://market.example:4000/v1/companyApplication\"},\r\n              {\"keyword\":\"KMBundleID\",\"value\":\"com.examplestudio.sampleapp\"},\r\n              {\"keyword\":\"KMImprSec\",\"value\":\"10\"},\r\n              {\"keyword\":\"KMSku\",\"value\":\"unity_oneline\"},\r\n              {\"keyword\":\"KComImpMsg\",\"value\":\"Task Successfully Complete.\"},\r\n              {\"keyword\":\"KSucImpMsg\",\"value\":\"your impression complete.you can visit appropriate ads and complete your task.\"},\r\n              {\"keyword\":\"KMPath\",\"value\":\"samplevendor\"},\r\n              {\"keyword\":\"KMInterInterval\",\"value\":\"15\"},\r\n {\"keyword\":\"KInterSkipLoadSec\",\"value\":\"604800\"}\r\n                ]\r\n    }";

        /// <summary>
        /// Awake runs before any Start in the scene, so Instance is set before other objects' Start
        /// methods reach it.
        /// </summary>
        void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Chooses when the first ApiCall happens. The bundle id checked here is whatever
    /// MarketingScript holds before any settings are loaded in this run.
    /// </summary>
    void Start()
    {
        // Marketing path: a bundle id is set and that package is installed on the device.
        if (MarketingScript.MarketAppBundleID != string.Empty && MarketingScript.checkPackageAppIsPresent(MarketingScript.MarketAppBundleID))
        {
            // With storage permission already granted, loading starts at once.
            if (UniAndroidPermission.IsPermitted(AndroidPermission.WRITE_EXTERNAL_STORAGE) == true)
            {
                ApiCall();
            }
            else
            {
                // Without the permission, ApiCall is not run here. Loading is left to the public
                // PermissionDone.
                PhoenixAndroidPermission.Instance.RequestPermission(AndroidPermission.WRITE_EXTERNAL_STORAGE);
            }
        }
        else
        {
            // On this path the location request is fired without waiting for its answer, and
            // ApiCall follows straight away.
            PhoenixAndroidPermission.Instance.RequestPermission(AndroidPermission.ACCESS_FINE_LOCATION);
            ApiCall();
        }
    }

    /// <summary>
    /// WaitForSeconds uses scaled game time. The one-second pause only delays ApiCall; it does not
    /// check that the permission was granted.
    /// </summary>
    IEnumerator SC_PermissionDone()
    {
        yield return new WaitForSeconds(1);
        ApiCall();
    }
    /// <summary>
    /// Public entry that resumes loading after a permission request. Because ApiCall checks
    /// IsAPILoad, calling this after a load has finished does nothing.
    /// </summary>
    public void PermissionDone()
    {
        StartCoroutine(SC_PermissionDone());
    }

    /// <summary>
    /// Runs the startup sequence at most until IsAPILoad is set. It loads settings through one of
    /// the three loaders, then resolves the ad flags, records version changes and starts
    /// notifications, the HUD and ads, which must come after the loaders so they see the new
    /// values.
    /// </summary>
    public void ApiCall()
    {
        if (PlayerManagment.IsAPILoad == false)
        {
            // An empty install date is the only signal of a first launch. The date is written near
            // the end of this branch, so later launches take the else branch.
            string value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAppInstalledDate);
            if (value == string.Empty)
            {
                /*If first time*/
                if (Application.internetReachability != NetworkReachability.NotReachable)
                {
                    // First launch online: try the server. On failure ApiCallSaveInDB falls back
                    // to SetDefaultValue by itself.
                    ApiCallSaveInDB();
                }
                else
                {
                    // First launch offline: nothing is cached yet, so SetDefaultValue ends up
                    // parsing the embedded JSON.
                    SetDefaultValue();
                }
                // These stamps are written whether or not the fetch succeeded. Because
                // KAPICallToday is set to today, a later launch on the same day will not fetch
                // again.
                DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMApiLastTime, DateTime.Now.Ticks.ToString(), true);
                DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAPICallToday, DateTime.Now.ToString("dd-MM-yyyy"), true);
                DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAppInstalledDate, DateTime.Now.ToString("dd-MM-yyyy"), true);
                DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAppInstalledTime, DateTime.Now.Ticks.ToString(), true);
                // NewDate is called on the first launch and on each day whose server load is
                // attempted.
                MarketingScript.NewDate();
            }
            else
            {
                // Reads the bundle id cached by an earlier load. The literal fallback below is the
                // same bundle id the embedded JSON carries.
                string bundleIDObj = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMBundleID);
                if (bundleIDObj != string.Empty)
                {
                    MarketingScript.MarketAppBundleID = bundleIDObj;
                }
                else
                {
                    MarketingScript.MarketAppBundleID = "com.examplestudio.sampleapp";
                }
                // Same installed-package test as in Start, but now with the cached bundle id.
                if (MarketingScript.MarketAppBundleID != string.Empty && MarketingScript.checkPackageAppIsPresent(MarketingScript.MarketAppBundleID))
                {
                    value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAPICallToday);
                    // Dates are compared as dd-MM-yyyy strings, so "same day" means the same
                    // calendar date on the device clock, and any other string, including empty,
                    // counts as a new day.
                    if (value == DateTime.Now.ToString("dd-MM-yyyy"))
                    {
                        /*Marketing called*/
                        MarketUserApiConfig();
                        // Same day on the marketing path: MarketUserApiConfig may still fetch if
                        // five minutes have passed since the last marketing call.
                        MarketingScript.GetImpressionCount();
                    }
                    else
                    {
                        if (Application.internetReachability != NetworkReachability.NotReachable)
                        {
                            // The day is stamped after MarketUserApiConfig, even if that call
                            // chose the cache or the fetch failed.
                            MarketUserApiConfig();
                            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAPICallToday, DateTime.Now.ToString("dd-MM-yyyy"), true);
                            MarketingScript.NewDate();
                        }
                        else
                        {
                            // Offline on a new day: the day is not stamped, so the next launch
                            // retries. MarketUserApiConfig may still attempt a fetch if the
                            // five-minute window has passed, and its non-success path ends in
                            // SetDefaultValue.
                            MarketUserApiConfig();
                        }
                    }
                }
                else
                {
                    // Non-marketing path: at most one server fetch per calendar day. Otherwise the
                    // cached values are used.
                    value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAPICallToday);
                    if (value == DateTime.Now.ToString("dd-MM-yyyy"))
                    {
                        /*one api call today*/
                        GetDatabaseValue();
                        // GetImpressionCount runs only on same-day launches. New-day launches call
                        // NewDate instead.
                        MarketingScript.GetImpressionCount();
                    }
                    else
                    {
                        if (Application.internetReachability != NetworkReachability.NotReachable)
                        {
                            // The fetch runs before today is stamped. The stamp and NewDate follow
                            // even if the fetch fell back to defaults.
                            ApiCallSaveInDB();
                            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAPICallToday, DateTime.Now.ToString("dd-MM-yyyy"), true);
                            MarketingScript.NewDate();
                        }
                        else
                        {
                            // Offline and not yet fetched today: cached values are used and the
                            // day stays unstamped, so a later online launch fetches.
                            GetDatabaseValue();
                        }
                    }
                }
            }
            // An empty KIsAdsShow means ads are on. Convert.ToBoolean accepts "true"/"false" in
            // any letter case and throws FormatException on anything else.
            value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KIsAdsShow);
            if (value == string.Empty)
                PlayerManagment.IsAdsShow = true;
            else
                PlayerManagment.IsAdsShow = Convert.ToBoolean(value);

            // Turning ads off overrides whatever the loaders set for admin ads. When ads are on,
            // the stored KIsAdminAdsShow is read again so the database value decides.
            if (PlayerManagment.IsAdsShow == false)
                PlayerManagment.IsAdminAdsShow = false;
            else
            {
                value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KIsAdminAdsShow);
                if (value == string.Empty)
                    PlayerManagment.IsAdminAdsShow = true;
                else
                    PlayerManagment.IsAdminAdsShow = Convert.ToBoolean(value);
            }

            // Start of this session, stored as a DateTime tick count in string form.
            PlayerManagment.GameStartTime = DateTime.Now.Ticks.ToString();
            // Tracks app updates. Example: stored "1.0" and Application.version "1.1" writes
            // KAppUpdatedTime as now, then stores "1.1". On the first run only the version is
            // stored.
            value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KCurrentVersion);
            if (value == string.Empty)
            {
                DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KCurrentVersion, Application.version, true);
            }
            else
            {
                if (value != Application.version)
                {
                    DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAppUpdatedTime, DateTime.Now.Ticks.ToString(), true);
                }
                DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KCurrentVersion, Application.version, true);
            }
            // Keeps the screen from dimming for the whole session.
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            // These calls come after settings are loaded so they read the new PlayerManagment
            // values.
            PhoenixNotification.Instance.SetWeeklyNotification();
            VersionUpdater.Instance.CheckUpdateAvailable();
            HudScript.Instance.HudDeactivated();


            // Set before the ad calls, so any later ApiCall, for example through PermissionDone,
            // returns without doing anything.
            PlayerManagment.IsAPILoad = true;
            PhoenixAds.Instance.ShowBanner();
            // The interstitial timer is stamped with the current ticks just before
            // WaitForInterstitialAds, so interstitial timing counts from this point.
            PlayerManagment.GameInterstitialTime = DateTime.Now.Ticks.ToString();
            PhoenixAds.Instance.WaitForInterstitialAds();
        }
    }
    /// <summary>
    /// Limits marketing fetches to one per 300 seconds, using the tick stamp in KMApiLastTime.
    /// Inside that window it reads the cached values instead.
    /// </summary>
    public void MarketUserApiConfig()
    {
        string tempapiCallTime = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMApiLastTime);
        // No stamp means no marketing fetch has been recorded: fetch now and stamp the time, even
        // if the fetch fails.
        if (tempapiCallTime == string.Empty)
        {
            ApiCallSaveInDB();
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMApiLastTime, DateTime.Now.Ticks.ToString(), true);
        }
        else
        {
            // The stored value is a tick count as written by this class. One tick is 100 ns, so
            // 300 s is 3,000,000,000 ticks.
            DateTime old = new DateTime(Convert.ToInt64(tempapiCallTime));
            // Example: a stamp 200 s old gives 200 < 300, so the cache is used. A stamp 400 s old
            // triggers a new fetch and a new stamp.
            if (DateTime.Now.Subtract(old).TotalSeconds < 300)
            {
                GetDatabaseValue();
            }
            else
            {
                ApiCallSaveInDB();
                DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMApiLastTime, DateTime.Now.Ticks.ToString(), true);
            }
        }
    }
    /// <summary>
    /// Copies cached database values into the static fields, filling some empty values with
    /// built-in defaults. The only database write is KInterIntervalSec, in the marketing branch.
    /// All values stay strings; callers parse them.
    /// </summary>
    void GetDatabaseValue()
    {
        // An empty KIsAdminAdsShow means true here, but SetDefaultValue treats empty as false.
        string value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KIsAdminAdsShow);
        if (value == string.Empty)
            PlayerManagment.IsAdminAdsShow = true;
        else
            PlayerManagment.IsAdminAdsShow = Convert.ToBoolean(value);

        // Ad unit ids, store pages and links have no default: an empty database value stays empty.
        PlayerManagment.AdsiOSBannerId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOSBnrId);
        PlayerManagment.AdsiOSInterstitialId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOSInterId);
        PlayerManagment.AdsiOSVideoId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOSVideoId);

        PlayerManagment.AdsAndroidBannerId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAroidBnrId);
        PlayerManagment.AdsAndroidInterstitialId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAroidInterId);
        PlayerManagment.AdsAndroidVideoId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAroidVideoId);

        PlayerManagment.AppStoreHomepage = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOShp);
        PlayerManagment.PlayStoreHomepage = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KPlayhp);

        PlayerManagment.FacebookPageLink = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KFbLink);

        // An empty KIsStore loads the store (true). SetDefaultValue maps empty to false instead.
        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KIsStore);
        if (value == string.Empty)
            PlayerManagment.IsOurStoreLoad = true;
        else
            PlayerManagment.IsOurStoreLoad = Convert.ToBoolean(value);

        PlayerManagment.APIOurStoreLink = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAPIStore);

        // Timing values are seconds, and counts are game plays, kept as strings. An empty value
        // gets the literal default on the following line.
        PlayerManagment.RateCompulsoryTimeSec = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KRateCompSec);

        if (PlayerManagment.RateCompulsoryTimeSec == string.Empty) PlayerManagment.RateCompulsoryTimeSec = "900";//15 minutes

        PlayerManagment.RemoveAdsPopupShowInSec = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KRemovePopSec);

        if (PlayerManagment.RemoveAdsPopupShowInSec == string.Empty) PlayerManagment.RemoveAdsPopupShowInSec = "900";//15 minutes

        PlayerManagment.RemoveAdsPopupShowGamePlay = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KRemovePopCnt);

        if (PlayerManagment.RemoveAdsPopupShowGamePlay == string.Empty) PlayerManagment.RemoveAdsPopupShowGamePlay = "5";

        // An empty KIsPlayScrBnr hides the playing-screen banner here. SetDefaultValue treats
        // empty as true.
        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KIsPlayScrBnr);
        if (value == string.Empty)
            PlayerManagment.IsPlayingScreenBannerShow = false;
        else
            PlayerManagment.IsPlayingScreenBannerShow = Convert.ToBoolean(value);

        PlayerManagment.MinimumInterstitialShowInSec = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMinInterSec);

        if (PlayerManagment.MinimumInterstitialShowInSec == string.Empty) PlayerManagment.MinimumInterstitialShowInSec = "900";//15Minutes

        PlayerManagment.MinimumInterstitialShowInGamePlay = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMinInterCnt);

        if (PlayerManagment.MinimumInterstitialShowInGamePlay == string.Empty) PlayerManagment.MinimumInterstitialShowInGamePlay = "5";

        // No default is applied yet. The marketing branch below may replace this value, and the
        // "40" fallback is applied only after it.
        PlayerManagment.InterstitialShowIntervalInSec = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KInterIntervalSec);

        PlayerManagment.AdblockTimeInSec = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAdblockSec);

        if (PlayerManagment.AdblockTimeInSec == string.Empty) PlayerManagment.AdblockTimeInSec = "7200";

        // "0" is used when the skip-after-load value was never stored.
        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KInterSkipAfterLoad);
        if (value == string.Empty)
            PlayerManagment.InterstitialSkipAfterLoad = "0";
        else
            PlayerManagment.InterstitialSkipAfterLoad = value;

        PlayerManagment.shareMsgAndroid = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KshrMsgAroid);

        PlayerManagment.shareMsgiOS = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KshrMsgiOS);

        PlayerManagment.LocalNotiLeaveMsg = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KReminMsg);

        PlayerManagment.BannerAdsSec = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KBnrAdsSec);

        if (PlayerManagment.BannerAdsSec == string.Empty) PlayerManagment.BannerAdsSec = "0";

        PlayerManagment.PageInterstitialDelay = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KPageInterDelay);

        // The default delay here is "4".
        if (PlayerManagment.PageInterstitialDelay == string.Empty) PlayerManagment.PageInterstitialDelay = "4";

        PlayerManagment.FbAppAndroidId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KFbPlayId);

        PlayerManagment.FbAppiOSId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KFbiOSId);

        // The hard-update values and messages are copied as stored. Only the two version strings
        // get a "1.0" default.
        PlayerManagment.HardAndroid = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KHrdAroid);

        PlayerManagment.HardiOS = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KHrdiOS);

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KViOS);
        if (value == string.Empty)
            PlayerManagment.VersioniOS = "1.0";
        else
            PlayerManagment.VersioniOS = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KVAroid);
        if (value == string.Empty)
            PlayerManagment.VersionAndroid = "1.0";
        else
            PlayerManagment.VersionAndroid = value;

        PlayerManagment.HardiOSMsg = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KHiOSMsg);

        PlayerManagment.HardAnroidMsg = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KHAroidMsg);

        //Marketing parameter
        MarketingScript.MarketInterCount = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMInterCnt);

        // Marketing settings follow. Each empty value gets its default on the same line.
        if (MarketingScript.MarketInterCount == string.Empty) MarketingScript.MarketInterCount = "5";

        MarketingScript.MarketAPI = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMAPI);

        // This replaces the bundle id ApiCall set earlier, and may leave it empty. The
        // installed-package test below uses this new value.
        MarketingScript.MarketAppBundleID = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMBundleID);

        MarketingScript.ImpressionTime = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMImprSec);

        if (MarketingScript.ImpressionTime == string.Empty) MarketingScript.ImpressionTime = "10";

        MarketingScript.MarketSkuName = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMSku);

        // Popup texts fall back to built-in wording and are pushed into PopUpButtonSript on every
        // load, not only when they change.
        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KComImpMsg);
        if (value == string.Empty) value = "Task Successfully Complete.";
        PopUpButtonSript.UpdateItem(PopUpButtonSript.BtnCondition.CompleteImp, value);
        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KSucImpMsg);
        if (value == string.Empty) value = "your impression complete.you can visit appropriate ads and complete your task.";
        PopUpButtonSript.UpdateItem(PopUpButtonSript.BtnCondition.SuccessImp, value);
        MarketingScript.MarketPath = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMPath);

        if (MarketingScript.MarketPath == string.Empty) MarketingScript.MarketPath = "samplevendor";

        // Applies to marketing users on a mobile platform with the marketing package installed.
        // The checks short-circuit left to right, so the package lookup runs only when the first
        // two pass.
        if (PhoenixAndroidPermission.Instance.CheckOurMarketingUser() && (Application.isMobilePlatform) && MarketingScript.checkPackageAppIsPresent(MarketingScript.MarketAppBundleID))
        {//Marketing
            // Example: KMInterInterval "15" sets the interval to "15" and the minimum wait to "0".
            // The interval is written back to KInterIntervalSec, so later reads of that key return
            // the marketing interval.
            PlayerManagment.InterstitialShowIntervalInSec = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMInterInterval);
            PlayerManagment.MinimumInterstitialShowInSec = "0";
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KInterIntervalSec, PlayerManagment.InterstitialShowIntervalInSec, true);
        }
        // Placed after the marketing branch so it also covers an empty KMInterInterval.
        if (PlayerManagment.InterstitialShowIntervalInSec == string.Empty) PlayerManagment.InterstitialShowIntervalInSec = "40";
        //end Marketing

        PlayerManagment.AndroidGameId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAndroidGameId);
        // Game and placement ids are copied without defaults.
        PlayerManagment.iOSGameId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOSGameId);
        PlayerManagment.AndroidGamePlacementId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAndroidGamePlacementId);
        PlayerManagment.iOSGamePlacementId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOSGamePlacementId);
    }
    /// <summary>
    /// Fetches settings from PlayerManagment.OurAPIGetLink, stores them and loads them. On a false
    /// status or any exception it uses SetDefaultValue instead.
    /// </summary>
    private void ApiCallSaveInDB()
    {
        // HttpScript.Get hands back the response body as a string, which is parsed straight away.
        string json = HttpScript.Instance.Get(PlayerManagment.OurAPIGetLink);
        try
        {
            // Parsing runs inside the try, so malformed JSON goes to the catch and the fallback.
            RootObjectAPIJsonResponse RootObject = JsonUtility.FromJson<RootObjectAPIJsonResponse>(json);
            if (RootObject.status == true)
            {
                RootObjectAPIJsonResponse.KeyValueDisc[] data = RootObject.data;
                // Every pair is stored under its own keyword, including keywords this class never
                // reads. If data is missing, data.Length throws and the catch takes over.
                for (int a = 0; a < data.Length; a++)
                {
                    DatabaseScript.SetDataWithoutKey(data[a].keyword, data[a].value, true);
                }
                // The raw response becomes the source SetDefaultValue parses on later failures, so
                // it replaces the embedded JSON once any fetch succeeds.
                DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KDefaultDB, json, true);
                // Called after all writes so it reads the fresh values. An exception thrown inside
                // it also lands in the catch and triggers SetDefaultValue.
                GetDatabaseValue();
            }
            else
            {
                SetDefaultValue();
            }
        }
        catch
        {
            // The catch covers parsing, storing and GetDatabaseValue alike, and always ends in the
            // fallback.
            SetDefaultValue();
        }
    }

    /// <summary>
    /// For each setting, a value already in the database wins. Only an empty one is taken from the
    /// cached or embedded JSON and then written back. Because an empty JSON value is written back
    /// as empty, the next call looks it up again.
    /// </summary>
    void SetDefaultValue()
    {
        // Prefers the last successful server response. The embedded JSON is used and cached only
        // when none is stored.
        string json = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KDefaultDB);

        if (json == string.Empty)
        {
            json = newJson;
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KDefaultDB, json, true);
        }

        // Unlike ApiCallSaveInDB, this parse is not wrapped in a try.
        RootObjectAPIJsonResponse RootObject = JsonUtility.FromJson<RootObjectAPIJsonResponse>(json);

        // Example: the database is empty and the JSON has "true", so "true" is stored and the flag
        // becomes true. If both are empty the flag is false.
        string value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KIsAdminAdsShow);
        if (value == string.Empty)
        {
            value = GetValue("KIsAdminAdsShow", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KIsAdminAdsShow, value, true);
        }
        if (value == string.Empty)
            PlayerManagment.IsAdminAdsShow = false;
        else
            PlayerManagment.IsAdminAdsShow = Convert.ToBoolean(value);
        // The ad unit ids follow the same pattern with no type conversion: database first, then
        // JSON, and the result is assigned as is.
        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOSBnrId);
        if (value == string.Empty)
        {
            value = GetValue("KiOSBnrId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KiOSBnrId, value, true);
        }
        PlayerManagment.AdsiOSBannerId = value;
        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOSInterId);
        if (value == string.Empty)
        {
            value = GetValue("KiOSInterId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KiOSInterId, value, true);
        }
        PlayerManagment.AdsiOSInterstitialId = value;
        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOSVideoId);
        if (value == string.Empty)
        {
            value = GetValue("KiOSVideoId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KiOSVideoId, value, true);
        }
        PlayerManagment.AdsiOSVideoId = value;
        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAroidBnrId);
        if (value == string.Empty)
        {
            value = GetValue("KAroidBnrId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAroidBnrId, value, true);
        }
        PlayerManagment.AdsAndroidBannerId = value;
        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAroidInterId);
        if (value == string.Empty)
        {
            value = GetValue("KAroidInterId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAroidInterId, value, true);
        }
        PlayerManagment.AdsAndroidInterstitialId = value;
        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAroidVideoId);
        if (value == string.Empty)
        {
            value = GetValue("KAroidVideoId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAroidVideoId, value, true);
        }
        PlayerManagment.AdsAndroidVideoId = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOShp);
        if (value == string.Empty)
        {
            value = GetValue("KiOShp", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KiOShp, value, true);
        }
        PlayerManagment.AppStoreHomepage = value;
        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KPlayhp);
        if (value == string.Empty)
        {
            value = GetValue("KPlayhp", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KPlayhp, value, true);
        }
        PlayerManagment.PlayStoreHomepage = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KFbLink);
        if (value == string.Empty)
        {
            value = GetValue("KFbLink", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KFbLink, value, true);
        }
        PlayerManagment.FacebookPageLink = value;

        // An empty KIsStore in both sources means the store is not loaded here, the opposite of
        // GetDatabaseValue.
        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KIsStore);
        if (value == string.Empty)
        {
            value = GetValue("KIsStore", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KIsStore, value, true);
        }
        if (value == string.Empty)
            PlayerManagment.IsOurStoreLoad = false;
        else
            PlayerManagment.IsOurStoreLoad = Convert.ToBoolean(value);

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAPIStore);
        if (value == string.Empty)
        {
            value = GetValue("KAPIStore", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAPIStore, value, true);
        }
        PlayerManagment.APIOurStoreLink = value;

        // Numeric settings get no literal default here. If both sources are empty, the field stays
        // empty, unlike GetDatabaseValue, which fills in numbers.
        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KRateCompSec);
        if (value == string.Empty)
        {
            value = GetValue("KRateCompSec", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KRateCompSec, value, true);
        }
        PlayerManagment.RateCompulsoryTimeSec = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KRemovePopSec);
        if (value == string.Empty)
        {
            value = GetValue("KRemovePopSec", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KRemovePopSec, value, true);
        }
        PlayerManagment.RemoveAdsPopupShowInSec = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KRemovePopCnt);
        if (value == string.Empty)
        {
            value = GetValue("KRemovePopCnt", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KRemovePopCnt, value, true);
        }
        PlayerManagment.RemoveAdsPopupShowGamePlay = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KInterSkipAfterLoad);
        if (value == string.Empty)
        {
            value = GetValue("KInterSkipAfterLoad", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KInterSkipAfterLoad, value, true);
        }
        PlayerManagment.InterstitialSkipAfterLoad = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KPageInterDelay);
        if (value == string.Empty)
        {
            value = GetValue("KPageInterDelay", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KPageInterDelay, value, true);
        }
        PlayerManagment.PageInterstitialDelay = value;


        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KshrMsgAroid);
        if (value == string.Empty)
        {
            value = GetValue("KshrMsgAroid", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KshrMsgAroid, value, true);
        }
        PlayerManagment.shareMsgAndroid = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KshrMsgiOS);
        if (value == string.Empty)
        {
            value = GetValue("KshrMsgiOS", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KshrMsgiOS, value, true);
        }
        PlayerManagment.shareMsgiOS = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KReminMsg);
        if (value == string.Empty)
        {
            value = GetValue("KReminMsg", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KReminMsg, value, true);
        }
        PlayerManagment.LocalNotiLeaveMsg = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KBnrAdsSec);
        if (value == string.Empty)
        {
            value = GetValue("KBnrAdsSec", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KBnrAdsSec, value, true);
        }
        PlayerManagment.BannerAdsSec = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KFbiOSId);
        if (value == string.Empty)
        {
            value = GetValue("KFbiOSId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KFbiOSId, value, true);
        }
        PlayerManagment.FbAppiOSId = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KFbPlayId);
        if (value == string.Empty)
        {
            value = GetValue("KFbPlayId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KFbPlayId, value, true);
        }
        PlayerManagment.FbAppAndroidId = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KHrdAroid);
        if (value == string.Empty)
        {
            value = GetValue("KHrdAroid", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KHrdAroid, value, true);
        }
        PlayerManagment.HardAndroid = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KHrdiOS);
        if (value == string.Empty)
        {
            value = GetValue("KHrdiOS", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KHrdiOS, value, true);
        }
        PlayerManagment.HardiOS = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KViOS);
        if (value == string.Empty)
        {
            value = GetValue("KViOS", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KViOS, value, true);
        }
        PlayerManagment.VersioniOS = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KVAroid);
        if (value == string.Empty)
        {
            value = GetValue("KVAroid", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KVAroid, value, true);
        }
        PlayerManagment.VersionAndroid = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KHiOSMsg);
        if (value == string.Empty)
        {
            value = GetValue("KHiOSMsg", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KHiOSMsg, value, true);
        }
        PlayerManagment.HardiOSMsg = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KHAroidMsg);
        if (value == string.Empty)
        {
            value = GetValue("KHAroidMsg", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KHAroidMsg, value, true);
        }
        PlayerManagment.HardAnroidMsg = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KIsPlayScrBnr);
        if (value == string.Empty)
        {
            value = GetValue("KIsPlayScrBnr", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KIsPlayScrBnr, value, true);
        }

        // An empty KIsPlayScrBnr in both sources shows the banner here. GetDatabaseValue treats
        // empty as false.
        if (value == string.Empty)
            PlayerManagment.IsPlayingScreenBannerShow = true;
        else
            PlayerManagment.IsPlayingScreenBannerShow = Convert.ToBoolean(value);

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMinInterSec);
        if (value == string.Empty)
        {
            value = GetValue("KMinInterSec", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMinInterSec, value, true);
        }
        PlayerManagment.MinimumInterstitialShowInSec = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMinInterCnt);
        if (value == string.Empty)
        {
            value = GetValue("KMinInterCnt", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMinInterCnt, value, true);
        }
        PlayerManagment.MinimumInterstitialShowInGamePlay = value;

        // This value may be replaced by the marketing branch below, which also writes its own
        // value back to this key.
        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KInterIntervalSec);
        if (value == string.Empty)
        {
            value = GetValue("KInterIntervalSec", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KInterIntervalSec, value, true);
        }
        PlayerManagment.InterstitialShowIntervalInSec = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAdblockSec);
        if (value == string.Empty)
        {
            value = GetValue("KAdblockSec", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAdblockSec, value, true);
        }
        PlayerManagment.AdblockTimeInSec = value;

        //Marketing
        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMInterCnt);
        if (value == string.Empty)
        {
            value = GetValue("KMInterCnt", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMInterCnt, value, true);
        }
        // An empty marketing count becomes "0" here, while GetDatabaseValue uses "5".
        MarketingScript.MarketInterCount = value == string.Empty ? "0" : value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMAPI);
        if (value == string.Empty)
        {
            value = GetValue("KMAPI", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMAPI, value, true);
        }
        MarketingScript.MarketAPI = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMBundleID);
        if (value == string.Empty)
        {
            value = GetValue("KMBundleID", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMBundleID, value, true);
        }
        
        // Set before the marketing check below, because that check tests whether this bundle is
        // installed.
        MarketingScript.MarketAppBundleID = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMImprSec);
        if (value == string.Empty)
        {
            value = GetValue("KMImprSec", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMImprSec, value, true);
        }
        MarketingScript.ImpressionTime = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMSku);
        if (value == string.Empty)
        {
            value = GetValue("KMSku", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMSku, value, true);
        }
        MarketingScript.MarketSkuName = value;

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KComImpMsg);
        if (value == string.Empty)
        {
            value = GetValue("KComImpMsg", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KComImpMsg, value, true);
        }
        PopUpButtonSript.UpdateItem(PopUpButtonSript.BtnCondition.CompleteImp, value);

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KSucImpMsg);
        if (value == string.Empty)
        {
            value = GetValue("KSucImpMsg", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KSucImpMsg, value, true);
        }
        PopUpButtonSript.UpdateItem(PopUpButtonSript.BtnCondition.SuccessImp, value);

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMPath);
        if (value == string.Empty)
        {
            value = GetValue("KMPath", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMPath, value, true);
        }
        MarketingScript.MarketPath = value;

        // Same marketing override as in GetDatabaseValue, except that KMInterInterval is also
        // filled from the JSON when the database has none. There is no "40" fallback afterwards.
        if (PhoenixAndroidPermission.Instance.CheckOurMarketingUser() && (Application.isMobilePlatform) && MarketingScript.checkPackageAppIsPresent(MarketingScript.MarketAppBundleID))
        {//Marketing
            value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMInterInterval);
            if (value == string.Empty)
            {
                value = GetValue("KMInterInterval", RootObject.data);
                DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMInterInterval, value, true);
            }
            PlayerManagment.InterstitialShowIntervalInSec = value;
            PlayerManagment.MinimumInterstitialShowInSec = "0";
            // Writing the interval back makes later cached loads see the marketing interval under
            // KInterIntervalSec.
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KInterIntervalSec, PlayerManagment.InterstitialShowIntervalInSec, true);
        }
        //end Marketing

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAndroidGameId);
        if (value == string.Empty)
        {
            value = GetValue("KAndroidGameId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAndroidGameId, value, true);
        }
        PlayerManagment.AndroidGameId = value;
        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOSGameId);
        if (value == string.Empty)
        {
            value = GetValue("KiOSGameId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KiOSGameId, value, true);
        }
        PlayerManagment.iOSGameId = value;
        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAndroidGamePlacementId);
        if (value == string.Empty)
        {
            value = GetValue("KAndroidGamePlacementId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAndroidGamePlacementId, value, true);
        }
        PlayerManagment.AndroidGamePlacementId = value;
        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOSGamePlacementId);
        if (value == string.Empty)
        {
            value = GetValue("KiOSGamePlacementId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KiOSGamePlacementId, value, true);
        }
        PlayerManagment.iOSGamePlacementId = value;
    }

    /// <summary>
    /// Returns the value of the first pair whose keyword matches exactly (case-sensitive), or an
    /// empty string when there is none. Duplicate keywords after the first are ignored.
    /// </summary>
    private string GetValue(string key, RootObjectAPIJsonResponse.KeyValueDisc[] data)
    {
        string str = string.Empty;
        // Collects every match before taking the first, so the whole array is always scanned.
        var lst = (from a in data where a.keyword == key select a).ToList();
        if (lst.Count > 0)
        {
            str = lst.First().value.ToString();
        }
        return str;
    }
}
