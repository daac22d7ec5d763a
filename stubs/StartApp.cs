// A plain stand-in for the StartApp ad SDK, with no ad network: it prints each ad it shows.
using System;

namespace StartApp;

public static class StartAppWrapper
{
    public enum BannerType { AUTOMATIC }
    public enum BannerPosition { BOTTOM }

    public static bool adReady, adShowing;

    public static void init() { }

    public static void loadAd() => adReady = true;

    public static void showAd()
    {
        if (!adReady) return;
        adReady = false;
        adShowing = true;
        Console.WriteLine("ad: interstitial");
    }

    public static void showSplash() => Console.WriteLine("ad: splash");

    public static void addBanner(BannerType type, BannerPosition position) => Console.WriteLine($"ad: banner at {position}");

    public static bool onBackPressed(string gameObjectName)
    {
        var closed = adShowing;
        adShowing = false;
        return closed;
    }
}
