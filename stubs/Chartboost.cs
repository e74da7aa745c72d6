// Stand-in for the Chartboost ad SDK: not the SDK, only the members that the ads object calls.
// A cache call makes that ad ready at once; a show prints one line and uses the ad up.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");
        public static readonly CBLocation Startup = new CBLocation("Startup");
        public static readonly CBLocation MainMenu = new CBLocation("MainMenu");
        public static readonly CBLocation GameOver = new CBLocation("GameOver");
        public static readonly CBLocation LevelComplete = new CBLocation("LevelComplete");
        public static readonly CBLocation Achievements = new CBLocation("Achievements");
        readonly string name;

        CBLocation(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public static class Chartboost
    {
        static readonly HashSet<string> cached = new HashSet<string>();

        public static void cacheInterstitial(CBLocation location) { Cache("interstitial", location); }
        public static bool hasInterstitial(CBLocation location) { return Has("interstitial", location); }
        public static void showInterstitial(CBLocation location) { Show("interstitial", location); }
        public static void cacheRewardedVideo(CBLocation location) { Cache("rewarded video", location); }
        public static bool hasRewardedVideo(CBLocation location) { return Has("rewarded video", location); }
        public static void showRewardedVideo(CBLocation location) { Show("rewarded video", location); }
        public static void cacheMoreApps(CBLocation location) { Cache("more apps", location); }
        public static bool hasMoreApps(CBLocation location) { return Has("more apps", location); }
        public static void showMoreApps(CBLocation location) { Show("more apps", location); }

        static void Cache(string kind, CBLocation location)
        {
            cached.Add(kind + " at " + location);
        }

        static bool Has(string kind, CBLocation location)
        {
            return cached.Contains(kind + " at " + location);
        }

        static void Show(string kind, CBLocation location)
        {
            // Only a log line comes out here; the real SDK displays the ad over the game and
            // reports its close through delegate events, none of which this stub has.
            Debug.Log(cached.Remove(kind + " at " + location)
                ? "Chartboost: " + kind + " shown at " + location
                : "Chartboost: no " + kind + " cached at " + location);
        }
    }
}
