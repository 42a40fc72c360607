/*
 * Keeps marketing values in static strings, checks whether an Android app is installed, and keeps
 * an impression count in PlayerPrefs under the KMImprCnt key. NewDate resets the count to "0" and
 * saves it at once. GetImpressionCount reloads it, giving an empty string if it was never saved.
 */
using AlneZo;
using UnityEngine;

public static class MarketingScript
{
    public static string MarketAppBundleID = "com.examplestudio.sampleapp";
    public static string MarketInterCount;
    public static string MarketAPI;
    public static string ImpressionTime;
    public static string MarketSkuName;
    public static string MarketPath;
    public static string ImpressionCount;

    public static bool checkPackageAppIsPresent(string bundleId)
    {
        try
        {
            // Asks Android's package manager for the package's launch intent. A null intent means
            // the app is not installed, and any exception also gives false.
            AndroidJavaObject currentActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaObject packageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");
            return packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", bundleId) != null;
        }
        catch
        {
            return false;
        }
    }

    public static void NewDate()
    {
        ImpressionCount = "0";
        DatabaseScript.SetData(PhoenixDatabaseKey.DatabaseKey.KMImprCnt, ImpressionCount, true);
    }

    public static void GetImpressionCount()
    {
        ImpressionCount = DatabaseScript.GetData(PhoenixDatabaseKey.DatabaseKey.KMImprCnt);
    }
}
