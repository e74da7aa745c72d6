// Stand-in for the Google Mobile Ads (AdMob) plug-in: not the plug-in, only the members that the
// ads object calls. LoadAd makes the ad ready at once and raises AdLoaded; Show prints one line and
// uses the ad up.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top }
    public enum Gender { Male }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        public class Builder
        {
            public Builder AddTestDevice(string deviceId) { return this; }
            public Builder AddKeyword(string keyword) { return this; }
            public Builder SetGender(Gender gender) { return this; }
            public Builder SetBirthday(DateTime birthday) { return this; }
            public Builder TagForChildDirectedTreatment(bool tag) { return this; }
            public Builder AddExtra(string key, string value) { return this; }
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class InterstitialAd
    {
        public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
        bool loaded;

        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            if (AdLoaded != null) AdLoaded(this, EventArgs.Empty);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            // No AdOpened or AdClosed is raised here; the plug-in raises them as the full-screen
            // ad opens and is dismissed, so handlers on those events never run with this stub.
            loaded = false;
            Debug.Log("AdMob: interstitial shown");
        }

        public void Destroy()
        {
            loaded = false;
        }
    }

    public class BannerView
    {
        public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            if (AdLoaded != null) AdLoaded(this, EventArgs.Empty);
        }

        public void Show()
        {
            Debug.Log("AdMob: banner shown at " + position);
        }
    }
}
