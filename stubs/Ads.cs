// Plain stand-ins for the four ad SDKs: Chartboost, Heyzap, Leadbolt (AdController) and the AdMob
// plugin reached through AndroidJavaObject. No network: each call prints what it would load or show.
using System;

namespace Chartboost
{
    public static class CBBinding
    {
        static string appId;

        public static void init(string appId, string appSignature)
        {
            CBBinding.appId = appId;
            Console.WriteLine("Chartboost: started for app " + appId);
        }

        public static void showInterstitial(string location) => Console.WriteLine("Chartboost: would show an interstitial at " + location + " for app " + appId);
    }
}

namespace com.example.googleplayplugin
{
    /// <summary>The Java class of the AdMob plugin, as AdmobInterstitial reaches it.</summary>
    public class playads
    {
        string unitId;
        bool loaded;

        public void playintads(string unitId)
        {
            this.unitId = unitId;
            loaded = true;
            Console.WriteLine("AdMob: would load an interstitial for unit " + unitId);
        }

        public bool isInterstitialLoaded() => loaded;

        public void displayInterstitial()
        {
            loaded = false;
            Console.WriteLine("AdMob: would show the interstitial of unit " + unitId);
        }
    }
}

public static class HeyzapAds
{
    public const int FLAG_NO_OPTIONS = 0;
    internal static string publisherId;

    public static void start(string publisherId, int options)
    {
        HeyzapAds.publisherId = publisherId;
        Console.WriteLine("HeyZap: started for publisher " + publisherId);
    }
}

public static class HZInterstitialAd
{
    public static void show(string tag) => Console.WriteLine("HeyZap: would show an interstitial for publisher " + HeyzapAds.publisherId);
}

public static class AdController
{
    public const string TYPE_DISPLAY = "display";
    static string sectionId;

    public static void initAdWithSectionId(string sectionId, string type)
    {
        AdController.sectionId = sectionId;
        Console.WriteLine("Leadbolt: " + type + " ad for section " + sectionId);
    }

    public static void loadAdToCache() => Console.WriteLine("Leadbolt: would cache the ad of section " + sectionId);
    public static void loadAd() => Console.WriteLine("Leadbolt: would load the ad of section " + sectionId);
}
