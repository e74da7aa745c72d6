// Stand-in for the Unity Ads SDK: not the SDK, only the members that the ads object calls.
// Every placement is ready once Initialize has run; a show prints one line and ends at once.
using UnityEngine;

namespace UnityEngine.Advertisements
{
    public class ShowOptions { }

    public static class Advertisement
    {
        static bool initialized;
        public static bool isShowing { get { return false; } }

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
        }

        public static bool isReady(string placementId)
        {
            return initialized;
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("Unity Ads: video shown at " + (placementId ?? "the default placement"));
        }
    }
}
