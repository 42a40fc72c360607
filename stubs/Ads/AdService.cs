// Stand-in for the ad service: prints the ads it is asked to show.
using System;

public static class AdService
{
    public static void ShowBanner(string adUnitId)
    {
        Console.WriteLine("banner " + adUnitId + " shown");
    }

    public static void ShowInterstitial(string adUnitId)
    {
        Console.WriteLine("interstitial " + adUnitId + " shown");
    }
}
