using System.Collections;
using System.Linq;
using UnityEngine;
using AlneZo;
using System;

public class APIScript : MonoBehaviour
{
    public static APIScript Instance;

    [Serializable]
    public struct RootObjectAPIJsonResponse
    {
        public bool status;
        public string message;
        public KeyValueDisc[] data;

        [Serializable]
        public struct KeyValueDisc
        {
            public string keyword;
            public string value;
        }
    }

    private string newJson = "\r\n    {\"status\":\"true\",\"message\":\"Successfully Data Received.\",\r\n       \"data\":[\r\n\r\n              {\"keyword\":\"KCoinBuyPrice\",\"value\":\"500,1100,1600,2200,3000\"},\r\n              {\"keyword\":\"KIsAdminAdsShow\",\"value\":\"true\"},\r\n              {\"keyword\":\"KiOShp\",\"value\":\"itms-apps://itunes.apple.com/artist/id0000000000\"},\r\n              {\"keyword\":\"KPlayhp\",\"value\":\"https://play.google.com/store/apps/developer?id=Example+Studio\"},\r\n\r\n              {\"keyword\":\"KiOSBnrId\",\"value\":\"YOUR_IOS_BANNER_ID\"},\r\n              {\"keyword\":\"KiOSInterId\",\"value\":\"YOUR_IOS_INTERSTITIAL_ID\"},\r\n              {\"keyword\":\"KiOSVideoId\",\"value\":\"YOUR_IOS_VIDEO_ID\"},\r\n\r\n              {\"keyword\":\"KAroidBnrId\",\"value\":\"YOUR_ANDROID_BANNER_ID\"},\r\n              {\"keyword\":\"KAroidInterId\",\"value\":\"YOUR_ANDROID_INTERSTITIAL_ID\"},\r\n              {\"keyword\":\"KAroidVideoId\",\"value\":\"YOUR_ANDROID_VIDEO_ID\"},\r\n\r\n              {\"keyword\":\"KFbLink\",\"value\":\"https://www.facebook.com/examplestudio/\"},\r\n              {\"keyword\":\"KFbPlayId\",\"value\":\"fb://page/YOUR_FACEBOOK_PAGE_ID\"},\r\n              {\"keyword\":\"KFbiOSId\",\"value\":\"fb://profile/YOUR_FACEBOOK_PAGE_ID\"},\r\n              {\"keyword\":\"KIsStore\",\"value\":\"false\"},\r\n              {\"keyword\":\"KAPIStore\",\"value\":\"\"},\r\n              {\"keyword\":\"KRateCompSec\",\"value\":\"900\"},\r\n              {\"keyword\":\"KRemovePopSec\",\"value\":\"900\"},\r\n              {\"keyword\":\"KRemovePopCnt\",\"value\":\"5\"},\r\n              {\"keyword\":\"KIsPlayScrBnr\",\"value\":\"false\"},\r\n              {\"keyword\":\"KMinInterSec\",\"value\":\"900\"},\r\n              {\"keyword\":\"KMinInterCnt\",\"value\":\"5\"},\r\n              {\"keyword\":\"KInterIntervalSec\",\"value\":\"240\"},\r\n              {\"keyword\":\"KAdblockSec\",\"value\":\"7200\"},\r\n              {\"keyword\":\"KInterSkipAfterLoad\",\"value\":\"0\"},\r\n              {\"keyword\":\"KPageInterDelay\",\"value\":\"5\"},\r\n              {\"keyword\":\"KshrMsgAroid\",\"value\":\"\"},\r\n              {\"keyword\":\"KshrMsgiOS\",\"value\":\"\"},\r\n              {\"keyword\":\"KAndroidGameId\",\"value\":\"YOUR_ANDROID_GAME_ID\"},\r\n              {\"keyword\":\"KiOSGameId\",\"value\":\"YOUR_IOS_GAME_ID\"},\r\n              {\"keyword\":\"KAndroidGamePlacementId\",\"value\":\"rewardedVideo\"},\r\n              {\"keyword\":\"KiOSGamePlacementId\",\"value\":\"rewardedVideo\"},\r\n              {\"keyword\":\"KReminMsg\",\"value\":\"\"},\r\n              {\"keyword\":\"KBnrAdsSec\",\"value\":\"0\"},\r\n              {\"keyword\":\"KHrdiOS\",\"value\":\"0\"},\r\n              {\"keyword\":\"KHrdAroid\",\"value\":\"0\"},\r\n              {\"keyword\":\"KViOS\",\"value\":\"1.0\"},\r\n              {\"keyword\":\"KVAroid\",\"value\":\"1.0\"},\r\n              {\"keyword\":\"KHiOSMsg\",\"value\":\"\"},\r\n              {\"keyword\":\"KHAroidMsg\",\"value\":\"\"},\r\n              {\"keyword\":\"KMInterCnt\",\"value\":\"5\"},\r\n              {\"keyword\":\"KMAPI\",\"value\":\"https://market.example:4000/v1/companyApplication\"},\r\n              {\"keyword\":\"KMBundleID\",\"value\":\"com.examplestudio.sampleapp\"},\r\n              {\"keyword\":\"KMImprSec\",\"value\":\"10\"},\r\n              {\"keyword\":\"KMSku\",\"value\":\"unity_oneline\"},\r\n              {\"keyword\":\"KComImpMsg\",\"value\":\"Task Successfully Complete.\"},\r\n              {\"keyword\":\"KSucImpMsg\",\"value\":\"your impression complete.you can visit appropriate ads and complete your task.\"},\r\n              {\"keyword\":\"KMPath\",\"value\":\"samplevendor\"},\r\n              {\"keyword\":\"KMInterInterval\",\"value\":\"15\"},\r\n {\"keyword\":\"KInterSkipLoadSec\",\"value\":\"604800\"}\r\n                ]\r\n    }";

        void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        if (MarketingScript.MarketAppBundleID != string.Empty && MarketingScript.checkPackageAppIsPresent(MarketingScript.MarketAppBundleID))
        {
            if (UniAndroidPermission.IsPermitted(AndroidPermission.WRITE_EXTERNAL_STORAGE) == true)
            {
                ApiCall();
            }
            else
            {
                PhoenixAndroidPermission.Instance.RequestPermission(AndroidPermission.WRITE_EXTERNAL_STORAGE);
            }
        }
        else
        {
            PhoenixAndroidPermission.Instance.RequestPermission(AndroidPermission.ACCESS_FINE_LOCATION);
            ApiCall();
        }
    }

    IEnumerator SC_PermissionDone()
    {
        yield return new WaitForSeconds(1);
        ApiCall();
    }
    public void PermissionDone()
    {
        StartCoroutine(SC_PermissionDone());
    }

    public void ApiCall()
    {
        if (PlayerManagment.IsAPILoad == false)
        {
            string value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAppInstalledDate);
            if (value == string.Empty)
            {
                /*If first time*/
                if (Application.internetReachability != NetworkReachability.NotReachable)
                {
                    ApiCallSaveInDB();
                }
                else
                {
                    SetDefaultValue();
                }
                DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMApiLastTime, DateTime.Now.Ticks.ToString(), true);
                DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAPICallToday, DateTime.Now.ToString("dd-MM-yyyy"), true);
                DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAppInstalledDate, DateTime.Now.ToString("dd-MM-yyyy"), true);
                DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAppInstalledTime, DateTime.Now.Ticks.ToString(), true);
                MarketingScript.NewDate();
            }
            else
            {
                string bundleIDObj = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMBundleID);
                if (bundleIDObj != string.Empty)
                {
                    MarketingScript.MarketAppBundleID = bundleIDObj;
                }
                else
                {
                    MarketingScript.MarketAppBundleID = "com.examplestudio.sampleapp";
                }
                if (MarketingScript.MarketAppBundleID != string.Empty && MarketingScript.checkPackageAppIsPresent(MarketingScript.MarketAppBundleID))
                {
                    value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAPICallToday);
                    if (value == DateTime.Now.ToString("dd-MM-yyyy"))
                    {
                        /*Marketing called*/
                        MarketUserApiConfig();
                        MarketingScript.GetImpressionCount();
                    }
                    else
                    {
                        if (Application.internetReachability != NetworkReachability.NotReachable)
                        {
                            MarketUserApiConfig();
                            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAPICallToday, DateTime.Now.ToString("dd-MM-yyyy"), true);
                            MarketingScript.NewDate();
                        }
                        else
                        {
                            MarketUserApiConfig();
                        }
                    }
                }
                else
                {
                    value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAPICallToday);
                    if (value == DateTime.Now.ToString("dd-MM-yyyy"))
                    {
                        /*one api call today*/
                        GetDatabaseValue();
                        MarketingScript.GetImpressionCount();
                    }
                    else
                    {
                        if (Application.internetReachability != NetworkReachability.NotReachable)
                        {
                            ApiCallSaveInDB();
                            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAPICallToday, DateTime.Now.ToString("dd-MM-yyyy"), true);
                            MarketingScript.NewDate();
                        }
                        else
                        {
                            GetDatabaseValue();
                        }
                    }
                }
            }
            value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KIsAdsShow);
            if (value == string.Empty)
                PlayerManagment.IsAdsShow = true;
            else
                PlayerManagment.IsAdsShow = Convert.ToBoolean(value);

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

            PlayerManagment.GameStartTime = DateTime.Now.Ticks.ToString();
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
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            PhoenixNotification.Instance.SetWeeklyNotification();
            VersionUpdater.Instance.CheckUpdateAvailable();
            HudScript.Instance.HudDeactivated();


            PlayerManagment.IsAPILoad = true;
            PhoenixAds.Instance.ShowBanner();
            PlayerManagment.GameInterstitialTime = DateTime.Now.Ticks.ToString();
            PhoenixAds.Instance.WaitForInterstitialAds();
        }
    }
    public void MarketUserApiConfig()
    {
        string tempapiCallTime = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMApiLastTime);
        if (tempapiCallTime == string.Empty)
        {
            ApiCallSaveInDB();
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMApiLastTime, DateTime.Now.Ticks.ToString(), true);
        }
        else
        {
            DateTime old = new DateTime(Convert.ToInt64(tempapiCallTime));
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
    void GetDatabaseValue()
    {
        string value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KIsAdminAdsShow);
        if (value == string.Empty)
            PlayerManagment.IsAdminAdsShow = true;
        else
            PlayerManagment.IsAdminAdsShow = Convert.ToBoolean(value);

        PlayerManagment.AdsiOSBannerId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOSBnrId);
        PlayerManagment.AdsiOSInterstitialId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOSInterId);
        PlayerManagment.AdsiOSVideoId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOSVideoId);

        PlayerManagment.AdsAndroidBannerId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAroidBnrId);
        PlayerManagment.AdsAndroidInterstitialId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAroidInterId);
        PlayerManagment.AdsAndroidVideoId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAroidVideoId);

        PlayerManagment.AppStoreHomepage = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOShp);
        PlayerManagment.PlayStoreHomepage = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KPlayhp);

        PlayerManagment.FacebookPageLink = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KFbLink);

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KIsStore);
        if (value == string.Empty)
            PlayerManagment.IsOurStoreLoad = true;
        else
            PlayerManagment.IsOurStoreLoad = Convert.ToBoolean(value);

        PlayerManagment.APIOurStoreLink = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAPIStore);

        PlayerManagment.RateCompulsoryTimeSec = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KRateCompSec);

        if (PlayerManagment.RateCompulsoryTimeSec == string.Empty) PlayerManagment.RateCompulsoryTimeSec = "900";//15 minutes

        PlayerManagment.RemoveAdsPopupShowInSec = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KRemovePopSec);

        if (PlayerManagment.RemoveAdsPopupShowInSec == string.Empty) PlayerManagment.RemoveAdsPopupShowInSec = "900";//15 minutes

        PlayerManagment.RemoveAdsPopupShowGamePlay = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KRemovePopCnt);

        if (PlayerManagment.RemoveAdsPopupShowGamePlay == string.Empty) PlayerManagment.RemoveAdsPopupShowGamePlay = "5";

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KIsPlayScrBnr);
        if (value == string.Empty)
            PlayerManagment.IsPlayingScreenBannerShow = false;
        else
            PlayerManagment.IsPlayingScreenBannerShow = Convert.ToBoolean(value);

        PlayerManagment.MinimumInterstitialShowInSec = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMinInterSec);

        if (PlayerManagment.MinimumInterstitialShowInSec == string.Empty) PlayerManagment.MinimumInterstitialShowInSec = "900";//15Minutes

        PlayerManagment.MinimumInterstitialShowInGamePlay = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMinInterCnt);

        if (PlayerManagment.MinimumInterstitialShowInGamePlay == string.Empty) PlayerManagment.MinimumInterstitialShowInGamePlay = "5";

        PlayerManagment.InterstitialShowIntervalInSec = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KInterIntervalSec);

        PlayerManagment.AdblockTimeInSec = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAdblockSec);

        if (PlayerManagment.AdblockTimeInSec == string.Empty) PlayerManagment.AdblockTimeInSec = "7200";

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

        if (PlayerManagment.PageInterstitialDelay == string.Empty) PlayerManagment.PageInterstitialDelay = "4";

        PlayerManagment.FbAppAndroidId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KFbPlayId);

        PlayerManagment.FbAppiOSId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KFbiOSId);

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

        if (MarketingScript.MarketInterCount == string.Empty) MarketingScript.MarketInterCount = "5";

        MarketingScript.MarketAPI = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMAPI);

        MarketingScript.MarketAppBundleID = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMBundleID);

        MarketingScript.ImpressionTime = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMImprSec);

        if (MarketingScript.ImpressionTime == string.Empty) MarketingScript.ImpressionTime = "10";

        MarketingScript.MarketSkuName = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMSku);

        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KComImpMsg);
        if (value == string.Empty) value = "Task Successfully Complete.";
        PopUpButtonSript.UpdateItem(PopUpButtonSript.BtnCondition.CompleteImp, value);
        value = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KSucImpMsg);
        if (value == string.Empty) value = "your impression complete.you can visit appropriate ads and complete your task.";
        PopUpButtonSript.UpdateItem(PopUpButtonSript.BtnCondition.SuccessImp, value);
        MarketingScript.MarketPath = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMPath);

        if (MarketingScript.MarketPath == string.Empty) MarketingScript.MarketPath = "samplevendor";

        if (PhoenixAndroidPermission.Instance.CheckOurMarketingUser() && (Application.isMobilePlatform) && MarketingScript.checkPackageAppIsPresent(MarketingScript.MarketAppBundleID))
        {//Marketing
            PlayerManagment.InterstitialShowIntervalInSec = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMInterInterval);
            PlayerManagment.MinimumInterstitialShowInSec = "0";
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KInterIntervalSec, PlayerManagment.InterstitialShowIntervalInSec, true);
        }
        if (PlayerManagment.InterstitialShowIntervalInSec == string.Empty) PlayerManagment.InterstitialShowIntervalInSec = "40";
        //end Marketing

        PlayerManagment.AndroidGameId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAndroidGameId);
        PlayerManagment.iOSGameId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOSGameId);
        PlayerManagment.AndroidGamePlacementId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAndroidGamePlacementId);
        PlayerManagment.iOSGamePlacementId = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOSGamePlacementId);
    }
    private void ApiCallSaveInDB()
    {
        string json = HttpScript.Instance.Get(PlayerManagment.OurAPIGetLink);
        try
        {
            RootObjectAPIJsonResponse RootObject = JsonUtility.FromJson<RootObjectAPIJsonResponse>(json);
            if (RootObject.status == true)
            {
                RootObjectAPIJsonResponse.KeyValueDisc[] data = RootObject.data;
                for (int a = 0; a < data.Length; a++)
                {
                    DatabaseScript.SetDataWithoutKey(data[a].keyword, data[a].value, true);
                }
                DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KDefaultDB, json, true);
                GetDatabaseValue();
            }
            else
            {
                SetDefaultValue();
            }
        }
        catch
        {
            SetDefaultValue();
        }
    }

    void SetDefaultValue()
    {
        string json = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KDefaultDB);

        if (json == string.Empty)
        {
            json = newJson;
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KDefaultDB, json, true);
        }

        RootObjectAPIJsonResponse RootObject = JsonUtility.FromJson<RootObjectAPIJsonResponse>(json);

        string t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KIsAdminAdsShow);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KIsAdminAdsShow", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KIsAdminAdsShow, t31, true);
        }
        if (t31 == string.Empty)
            PlayerManagment.IsAdminAdsShow = false;
        else
            PlayerManagment.IsAdminAdsShow = Convert.ToBoolean(t31);
        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOSBnrId);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KiOSBnrId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KiOSBnrId, t31, true);
        }
        PlayerManagment.AdsiOSBannerId = t31;
        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOSInterId);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KiOSInterId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KiOSInterId, t31, true);
        }
        PlayerManagment.AdsiOSInterstitialId = t31;
        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOSVideoId);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KiOSVideoId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KiOSVideoId, t31, true);
        }
        PlayerManagment.AdsiOSVideoId = t31;
        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAroidBnrId);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KAroidBnrId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAroidBnrId, t31, true);
        }
        PlayerManagment.AdsAndroidBannerId = t31;
        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAroidInterId);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KAroidInterId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAroidInterId, t31, true);
        }
        PlayerManagment.AdsAndroidInterstitialId = t31;
        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAroidVideoId);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KAroidVideoId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAroidVideoId, t31, true);
        }
        PlayerManagment.AdsAndroidVideoId = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOShp);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KiOShp", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KiOShp, t31, true);
        }
        PlayerManagment.AppStoreHomepage = t31;
        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KPlayhp);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KPlayhp", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KPlayhp, t31, true);
        }
        PlayerManagment.PlayStoreHomepage = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KFbLink);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KFbLink", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KFbLink, t31, true);
        }
        PlayerManagment.FacebookPageLink = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KIsStore);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KIsStore", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KIsStore, t31, true);
        }
        if (t31 == string.Empty)
            PlayerManagment.IsOurStoreLoad = false;
        else
            PlayerManagment.IsOurStoreLoad = Convert.ToBoolean(t31);

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAPIStore);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KAPIStore", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAPIStore, t31, true);
        }
        PlayerManagment.APIOurStoreLink = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KRateCompSec);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KRateCompSec", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KRateCompSec, t31, true);
        }
        PlayerManagment.RateCompulsoryTimeSec = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KRemovePopSec);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KRemovePopSec", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KRemovePopSec, t31, true);
        }
        PlayerManagment.RemoveAdsPopupShowInSec = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KRemovePopCnt);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KRemovePopCnt", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KRemovePopCnt, t31, true);
        }
        PlayerManagment.RemoveAdsPopupShowGamePlay = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KInterSkipAfterLoad);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KInterSkipAfterLoad", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KInterSkipAfterLoad, t31, true);
        }
        PlayerManagment.InterstitialSkipAfterLoad = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KPageInterDelay);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KPageInterDelay", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KPageInterDelay, t31, true);
        }
        PlayerManagment.PageInterstitialDelay = t31;


        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KshrMsgAroid);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KshrMsgAroid", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KshrMsgAroid, t31, true);
        }
        PlayerManagment.shareMsgAndroid = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KshrMsgiOS);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KshrMsgiOS", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KshrMsgiOS, t31, true);
        }
        PlayerManagment.shareMsgiOS = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KReminMsg);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KReminMsg", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KReminMsg, t31, true);
        }
        PlayerManagment.LocalNotiLeaveMsg = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KBnrAdsSec);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KBnrAdsSec", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KBnrAdsSec, t31, true);
        }
        PlayerManagment.BannerAdsSec = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KFbiOSId);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KFbiOSId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KFbiOSId, t31, true);
        }
        PlayerManagment.FbAppiOSId = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KFbPlayId);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KFbPlayId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KFbPlayId, t31, true);
        }
        PlayerManagment.FbAppAndroidId = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KHrdAroid);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KHrdAroid", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KHrdAroid, t31, true);
        }
        PlayerManagment.HardAndroid = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KHrdiOS);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KHrdiOS", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KHrdiOS, t31, true);
        }
        PlayerManagment.HardiOS = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KViOS);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KViOS", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KViOS, t31, true);
        }
        PlayerManagment.VersioniOS = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KVAroid);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KVAroid", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KVAroid, t31, true);
        }
        PlayerManagment.VersionAndroid = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KHiOSMsg);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KHiOSMsg", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KHiOSMsg, t31, true);
        }
        PlayerManagment.HardiOSMsg = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KHAroidMsg);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KHAroidMsg", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KHAroidMsg, t31, true);
        }
        PlayerManagment.HardAnroidMsg = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KIsPlayScrBnr);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KIsPlayScrBnr", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KIsPlayScrBnr, t31, true);
        }

        if (t31 == string.Empty)
            PlayerManagment.IsPlayingScreenBannerShow = true;
        else
            PlayerManagment.IsPlayingScreenBannerShow = Convert.ToBoolean(t31);

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMinInterSec);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KMinInterSec", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMinInterSec, t31, true);
        }
        PlayerManagment.MinimumInterstitialShowInSec = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMinInterCnt);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KMinInterCnt", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMinInterCnt, t31, true);
        }
        PlayerManagment.MinimumInterstitialShowInGamePlay = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KInterIntervalSec);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KInterIntervalSec", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KInterIntervalSec, t31, true);
        }
        PlayerManagment.InterstitialShowIntervalInSec = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAdblockSec);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KAdblockSec", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAdblockSec, t31, true);
        }
        PlayerManagment.AdblockTimeInSec = t31;

        //Marketing
        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMInterCnt);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KMInterCnt", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMInterCnt, t31, true);
        }
        MarketingScript.MarketInterCount = t31 == string.Empty ? "0" : t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMAPI);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KMAPI", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMAPI, t31, true);
        }
        MarketingScript.MarketAPI = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMBundleID);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KMBundleID", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMBundleID, t31, true);
        }
        
        MarketingScript.MarketAppBundleID = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMImprSec);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KMImprSec", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMImprSec, t31, true);
        }
        MarketingScript.ImpressionTime = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMSku);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KMSku", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMSku, t31, true);
        }
        MarketingScript.MarketSkuName = t31;

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KComImpMsg);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KComImpMsg", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KComImpMsg, t31, true);
        }
        PopUpButtonSript.UpdateItem(PopUpButtonSript.BtnCondition.CompleteImp, t31);

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KSucImpMsg);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KSucImpMsg", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KSucImpMsg, t31, true);
        }
        PopUpButtonSript.UpdateItem(PopUpButtonSript.BtnCondition.SuccessImp, t31);

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMPath);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KMPath", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMPath, t31, true);
        }
        MarketingScript.MarketPath = t31;

        if (PhoenixAndroidPermission.Instance.CheckOurMarketingUser() && (Application.isMobilePlatform) && MarketingScript.checkPackageAppIsPresent(MarketingScript.MarketAppBundleID))
        {//Marketing
            t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMInterInterval);
            if (t31 == string.Empty)
            {
                t31 = GetValue("KMInterInterval", RootObject.data);
                DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMInterInterval, t31, true);
            }
            PlayerManagment.InterstitialShowIntervalInSec = t31;
            PlayerManagment.MinimumInterstitialShowInSec = "0";
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KInterIntervalSec, PlayerManagment.InterstitialShowIntervalInSec, true);
        }
        //end Marketing

        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAndroidGameId);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KAndroidGameId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAndroidGameId, t31, true);
        }
        PlayerManagment.AndroidGameId = t31;
        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOSGameId);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KiOSGameId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KiOSGameId, t31, true);
        }
        PlayerManagment.iOSGameId = t31;
        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAndroidGamePlacementId);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KAndroidGamePlacementId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAndroidGamePlacementId, t31, true);
        }
        PlayerManagment.AndroidGamePlacementId = t31;
        t31 = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KiOSGamePlacementId);
        if (t31 == string.Empty)
        {
            t31 = GetValue("KiOSGamePlacementId", RootObject.data);
            DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KiOSGamePlacementId, t31, true);
        }
        PlayerManagment.iOSGamePlacementId = t31;
    }

    private string GetValue(string key, RootObjectAPIJsonResponse.KeyValueDisc[] data)
    {
        string str = string.Empty;
        var lst = (from a in data where a.keyword == key select a).ToList();
        if (lst.Count > 0)
        {
            str = lst.First().value.ToString();
        }
        return str;
    }
}
