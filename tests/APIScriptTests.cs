using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AlneZo;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class APIScriptTests : IDisposable
{
    /// <summary>
    /// The values are distinct strings, so an assertion can tell which source a setting came from,
    /// such as reply-banner against the YOUR_ANDROID_BANNER_ID default.
    /// </summary>
    const string Reply = "{\"status\":true,\"message\":\"ok\",\"data\":[{\"keyword\":\"KAroidBnrId\",\"value\":\"reply-banner\"},{\"keyword\":\"KAroidInterId\",\"value\":\"reply-inter\"},{\"keyword\":\"KiOSBnrId\",\"value\":\"reply-ios-banner\"},{\"keyword\":\"KReminMsg\",\"value\":\"reply reminder\"},{\"keyword\":\"KInterIntervalSec\",\"value\":\"1\"},{\"keyword\":\"KMInterInterval\",\"value\":\"7\"},{\"keyword\":\"KVAroid\",\"value\":\"1.2\"},{\"keyword\":\"KViOS\",\"value\":\"1.0\"},{\"keyword\":\"KMBundleID\",\"value\":\"com.examplestudio.sampleapp\"}]}";
    /// <summary>
    /// Same dd-MM-yyyy form as the dates the tests read back under KAppInstalledDate and
    /// KAPICallToday.
    /// </summary>
    readonly string today = DateTime.Now.ToString("dd-MM-yyyy");
    readonly HttpListener server = new HttpListener();
    readonly StringWriter screen = new StringWriter();
    string reply = Reply;
    int requests;

    public APIScriptTests()
    {
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        // Binding port 0 makes the system pick a free port; the probe is stopped at once so the
        // HttpListener can take that port.
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
        free.Stop();
        server.Prefixes.Add(url);
        server.Start();
        Task.Run(Serve);
        // Points the game's settings request at this test's listener.
        PlayerManagment.OurAPIGetLink = url + "settings";
        // Static fields outlive a test instance, so each value a test may change is put back here.
        MarketingScript.MarketAppBundleID = "com.examplestudio.sampleapp";
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Application.version = "1.0";
        Application.platform = RuntimePlatform.Android;
        Screen.sleepTimeout = 0;
        AndroidJavaObject.InstalledPackages.Clear();
        UniAndroidPermission.Granted.Clear();
        Console.SetOut(screen);
    }

    /// <summary>
    /// Answers every request, whatever its path, with the current reply; once Dispose closes the
    /// listener, GetContext throws and the loop ends.
    /// </summary>
    void Serve()
    {
        while (true)
        {
            HttpListenerContext context = server.GetContext();
            requests++;
            // Reply is read on each request, so a test that changes it before Start affects every
            // fetch.
            byte[] body = Encoding.UTF8.GetBytes(reply);
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    void Start()
    {
        Stop();
        PlayerManagment.IsAPILoad = false;
        Program.BuildScene();
    }

    void Stop()
    {
        // Coroutine steps run on timer threads under this lock, so deactivation never lands in the
        // middle of a step.
        lock (MonoBehaviour.MainThread)
        {
            // Instance is null only before the first start in the process.
            if (APIScript.Instance != null)
            {
                APIScript.Instance.gameObject.SetActive(false);
                PhoenixAds.Instance.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Runs after each test, ending the scene's coroutines and freeing the port for the next test.
    /// </summary>
    public void Dispose()
    {
        Stop();
        server.Close();
    }

    /// <summary>
    /// A first online start makes exactly one request, stores every reply keyword in PlayerPrefs
    /// under its own name, keeps the raw reply under KDefaultDB and sets the impression count to 0.
    /// </summary>
    [Fact]
    public void FirstStartOnlineStoresEveryKeywordOfTheReply()
    {
        Start();
        Assert.Equal(1, requests);
        foreach (APIScript.RootObjectAPIJsonResponse.KeyValueDisc pair in JsonUtility.FromJson<APIScript.RootObjectAPIJsonResponse>(Reply).data)
            Assert.Equal(pair.value, PlayerPrefs.GetString(pair.keyword, null));
        Assert.Equal(Reply, DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KDefaultDB));
        Assert.Equal("reply-banner", PlayerManagment.AdsAndroidBannerId);
        Assert.Equal(today, DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAppInstalledDate));
        Assert.Equal(today, DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAPICallToday));
        Assert.NotEqual(string.Empty, DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAppInstalledTime));
        Assert.Equal("0", DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMImprCnt));
    }

    /// <summary>
    /// Offline, no request is made and the banner ID comes from the built-in default.
    /// </summary>
    [Fact]
    public void FirstStartOfflineTakesNewJson()
    {
        Application.internetReachability = NetworkReachability.NotReachable;
        Start();
        Assert.Equal(0, requests);
        Assert.Equal("YOUR_ANDROID_BANNER_ID", PlayerManagment.AdsAndroidBannerId);
    }

    /// <summary>
    /// Three failures: status false, a body that is not JSON, and no server at all; each leaves the
    /// default banner ID both in memory and in the store.
    /// </summary>
    [Theory]
    [InlineData("{\"status\":false,\"message\":\"no\",\"data\":[{\"keyword\":\"KAroidBnrId\",\"value\":\"refused\"}]}")]
    [InlineData("not json")]
    [InlineData(null)]
    public void AReplyThatIsNoSuccessFallsBackToNewJson(string body)
    {
        reply = body;
        // With the listener stopped the request itself fails, so the null reply is never served.
        if (body == null)
            server.Stop();
        Start();
        Assert.Equal("YOUR_ANDROID_BANNER_ID", PlayerManagment.AdsAndroidBannerId);
        Assert.Equal("YOUR_ANDROID_BANNER_ID", DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAroidBnrId));
    }

    /// <summary>
    /// The second start the same day makes no request, and the count 3 written between starts is
    /// read back, proving the store is used.
    /// </summary>
    [Fact]
    public void LaterStartTheSameDayReadsTheStore()
    {
        Start();
        DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMImprCnt, "3", true);
        Start();
        Assert.Equal(1, requests);
        Assert.Equal("reply-banner", PlayerManagment.AdsAndroidBannerId);
        Assert.Equal("3", MarketingScript.ImpressionCount);
    }

    /// <summary>
    /// A past KAPICallToday marks a new day; offline the stored reply is still read and the count
    /// stays 1, while online a second request is made and today is stamped again.
    /// </summary>
    [Fact]
    public void ANewDayFetchesOnlineAndReadsTheStoreOffline()
    {
        Start();
        DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KAPICallToday, "01-01-2000", true);
        Application.internetReachability = NetworkReachability.NotReachable;
        Start();
        Assert.Equal(1, requests);
        Assert.Equal("reply-banner", PlayerManagment.AdsAndroidBannerId);
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Start();
        Assert.Equal(2, requests);
        Assert.Equal(today, DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAPICallToday));
    }

    [Fact]
    public void MarketingUserLoadsOneSecondAfterThePermissionWithTheMarketingInterval()
    {
        AndroidJavaObject.InstalledPackages.Add("com.examplestudio.sampleapp");
        Start();
        Assert.Contains("permission WRITE_EXTERNAL_STORAGE granted", screen.ToString());
        Assert.False(PlayerManagment.IsAPILoad);
        Assert.True(SpinWait.SpinUntil(() => PlayerManagment.IsAPILoad, 5000));
        Assert.Equal("7", PlayerManagment.InterstitialShowIntervalInSec);
        Assert.Equal("0", PlayerManagment.MinimumInterstitialShowInSec);
    }

    /// <summary>
    /// The saved reply is read under its own keywords: KshrMsgiOS gives shareMsgiOS, KReminMsg
    /// gives LocalNotiLeaveMsg and KMInterInterval gives 9.
    /// </summary>
    [Fact]
    public void OfflineStartReadsTheSavedReplyUnderItsOwnKeywords()
    {
        DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KDefaultDB, "{\"status\":true,\"data\":[{\"keyword\":\"KshrMsgiOS\",\"value\":\"saved share\"},{\"keyword\":\"KReminMsg\",\"value\":\"saved reminder\"},{\"keyword\":\"KMInterInterval\",\"value\":\"9\"},{\"keyword\":\"KMBundleID\",\"value\":\"com.examplestudio.sampleapp\"},{\"keyword\":\"KVAroid\",\"value\":\"1.0\"}]}", true);
        Application.internetReachability = NetworkReachability.NotReachable;
        AndroidJavaObject.InstalledPackages.Add("com.examplestudio.sampleapp");
        Start();
        Assert.True(SpinWait.SpinUntil(() => PlayerManagment.IsAPILoad, 5000));
        Assert.Equal("saved share", PlayerManagment.shareMsgiOS);
        Assert.Equal("saved reminder", PlayerManagment.LocalNotiLeaveMsg);
        Assert.Equal("9", PlayerManagment.InterstitialShowIntervalInSec);
    }

    /// <summary>
    /// A call right after the start makes no request; moving KMApiLastTime, stored as ticks, back
    /// 301 seconds makes the next call fetch, so requests goes from 1 to 2.
    /// </summary>
    [Fact]
    public void MarketingSettingsAreFetchedAgainOnlyAfter300Seconds()
    {
        Start();
        APIScript.Instance.MarketUserApiConfig();
        Assert.Equal(1, requests);
        DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMApiLastTime, DateTime.Now.AddSeconds(-301).Ticks.ToString(), true);
        APIScript.Instance.MarketUserApiConfig();
        Assert.Equal(2, requests);
    }

    [Fact]
    public void AfterTheLoadTheGameIsSetUp()
    {
        Start();
        // Gives the timer-driven coroutine steps time to run before the screen output is read.
        Thread.Sleep(1500);
        string shown = screen.ToString();
        Assert.True(PlayerManagment.IsAdsShow && PlayerManagment.IsAdminAdsShow);
        Assert.Equal("1.0", DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KCurrentVersion));
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        // Only the date part is compared, so the minute the reminder fires does not matter.
        Assert.Contains("reminder \"reply reminder\" set for " + DateTime.Now.AddDays(7).ToString("yyyy-MM-dd"), shown);
        Assert.Contains("HUD hidden", shown);
        Assert.Contains("banner reply-banner shown", shown);
        Assert.Contains("interstitial reply-inter shown", shown);
    }

    /// <summary>
    /// Two starts on version 1.0 leave KAppUpdatedTime empty; starting as 1.1 sets it and records
    /// 1.1 as the current version.
    /// </summary>
    [Fact]
    public void AppUpdatedTimeIsSetOnlyWhenTheVersionChanges()
    {
        Start();
        Start();
        Assert.Equal(string.Empty, DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAppUpdatedTime));
        Application.version = "1.1";
        Start();
        Assert.NotEqual(string.Empty, DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KAppUpdatedTime));
        Assert.Equal("1.1", DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KCurrentVersion));
    }

    /// <summary>
    /// Ads switched off in the store before the start leave nothing about banners or interstitials
    /// printed.
    /// </summary>
    [Fact]
    public void NoAdsWhenAdsAreSwitchedOff()
    {
        DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KIsAdsShow, "false", true);
        Start();
        Thread.Sleep(1500);
        Assert.False(PlayerManagment.IsAdminAdsShow);
        Assert.DoesNotContain("banner", screen.ToString());
        Assert.DoesNotContain("interstitial", screen.ToString());
    }

    /// <summary>
    /// The reply's Android version 1.2 is above the app's 1.0, so the panel opens; KHrdAroid 1
    /// hides the close button and 0 keeps it.
    /// </summary>
    [Theory]
    [InlineData("1", false)]
    [InlineData("0", true)]
    public void AnOlderVersionShowsTheUpdatePanelAndAHardUpdateNoCloseButton(string hard, bool closable)
    {
        DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KHrdAroid, hard, true);
        Start();
        Assert.True(VersionUpdater.Instance.UpdatePanel.activeSelf);
        Assert.Equal(closable, VersionUpdater.Instance.CloseButton.activeSelf);
    }

    /// <summary>
    /// On an iPhone the iOS banner is shown, and since KViOS 1.0 equals the app version no update
    /// panel opens.
    /// </summary>
    [Fact]
    public void AnIPhoneTakesTheIOSBannerAndVersion()
    {
        Application.platform = RuntimePlatform.IPhonePlayer;
        Start();
        Assert.Contains("banner reply-ios-banner shown", screen.ToString());
        Assert.False(VersionUpdater.Instance.UpdatePanel.activeSelf);
    }
}
