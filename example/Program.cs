/*
 * Turns command-line flags into device and settings values that the scripts read. It then creates
 * one GameObject per script, so each one registers its static Instance in Awake, and waits for
 * input before exiting. BuildScene also gives VersionUpdater its two hidden panels.
 */
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        // --version and --installed each take the next argument, so either one given as the last
        // argument throws IndexOutOfRangeException. Any other argument replaces the API link, and
        // the last such argument wins.
        for (int a = 0; a < args.Length; a++)
        {
            if (args[a] == "--offline")
                Application.internetReachability = NetworkReachability.NotReachable;
            else if (args[a] == "--version")
                Application.version = args[++a];
            else if (args[a] == "--installed")
                AndroidJavaObject.InstalledPackages.Add(args[++a]);
            else
                PlayerManagment.OurAPIGetLink = args[a];
        }
        BuildScene();
        Console.ReadLine();
    }

    public static void BuildScene()
    {
        new GameObject("Http").AddComponent<HttpScript>();
        new GameObject("Permission").AddComponent<PhoenixAndroidPermission>();
        new GameObject("Notification").AddComponent<PhoenixNotification>();
        VersionUpdater updater = new GameObject("VersionUpdater").AddComponent<VersionUpdater>();
        updater.UpdatePanel = new GameObject("UpdatePanel");
        updater.UpdatePanel.SetActive(false);
        updater.CloseButton = new GameObject("CloseButton");
        updater.CloseButton.SetActive(false);
        new GameObject("HUD").AddComponent<HudScript>();
        new GameObject("Ads").AddComponent<PhoenixAds>();
        new GameObject("API").AddComponent<APIScript>();
    }
}
