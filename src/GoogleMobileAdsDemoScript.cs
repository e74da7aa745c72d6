/*
 * Keeps one ad controller alive across scenes and picks which network serves each ad. On enable it
 * caches AdMob and Chartboost ads, shows a banner and initializes Unity Ads. The public Show
 * methods then try a Chartboost interstitial, then Unity Ads placements, then the AdMob
 * interstitial. The static addsready flag ties the AdMob event handlers to caching and showing: it
 * turns true only when an interstitial loads, and false on failure, open or close, so the next
 * CacheInterstitialNew requests a fresh one.
 */
using UnityEngine;
using System;
using ChartboostSDK;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

public class GoogleMobileAdsDemoScript : MonoBehaviour {
    private bool addcontentvisible;
    private BannerView bannerView;
    private InterstitialAd interstitial;
    private static bool addsready;
    private bool isavailable;
    /// <summary>
    /// Both AdMob show methods refuse to show while this flag or Advertisement.isShowing is true.
    /// </summary>
    public static bool isChartboostPlaying;
    

  
	void Awake () {
		// Keeps this object, with its cached ads and subscribed handlers, across scene loads.
		DontDestroyOnLoad(gameObject);		
	}
    
	void OnEnable () {
	 
		// Cleared first so CacheInterstitialNew requests an AdMob interstitial on enable. That
		// request also creates the interstitial object the show methods dereference.
		addsready = false;
		CacheInterstitialNew ();
		Adunion4Unity.Instance.showBannerAd (7);
		Chartboost.cacheMoreApps (CBLocation.Default);
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);

	}

    /// <summary>
    /// Private, but reachable by name through SendMessage. Each Chartboost location is cached only
    /// when nothing is already cached there, so repeat calls do not re-request ads that are ready.
    /// </summary>
    private void CacheInterstitialNew() {
		Debug.Log ("Cache All Ads");
		if (!addsready) {
			RequestInterstitial();
			addsready = false;						
		}
		if (!Chartboost.hasInterstitial(CBLocation.MainMenu)) {
			Chartboost.cacheInterstitial(CBLocation.MainMenu); 
		}	
		if (!Chartboost.hasInterstitial(CBLocation.GameOver)) {
			Chartboost.cacheInterstitial(CBLocation.GameOver); 
		}		
		if (!Chartboost.hasInterstitial(CBLocation.LevelComplete)) {
			Chartboost.cacheInterstitial(CBLocation.LevelComplete); 
		}	
		if (!Chartboost.hasRewardedVideo(CBLocation.Achievements)) {
			Chartboost.cacheRewardedVideo(CBLocation.Achievements); 
		}	
		if (!Chartboost.hasRewardedVideo(CBLocation.LevelComplete)) {
			Chartboost.cacheRewardedVideo(CBLocation.LevelComplete); 
		}	
		if (!Chartboost.hasMoreApps(CBLocation.Default)) {
			Chartboost.cacheMoreApps(CBLocation.Default); 
		}		
	}

	// Show More Apps
	public void Show_More_Apps(){
		Debug.Log ("Show More Aps");
		if (Chartboost.hasMoreApps(CBLocation.Default)) {
			Chartboost.showMoreApps(CBLocation.Default);
		} 		
	}

	/// <summary>
	/// The fallback chain is the Chartboost main-menu interstitial, then placement
	/// "mainmenudefault", then "mainmenurewarded", then the AdMob interstitial if one has loaded.
	/// If none is ready, nothing shows.
	/// </summary>
	public void ShowAdsMainMenu() {
		Debug.Log ("Show Ads Main Menu");
		if (Chartboost.hasInterstitial (CBLocation.MainMenu)) {
			Chartboost.showInterstitial (CBLocation.MainMenu);
		} else {

            if (Advertisement.isReady("mainmenudefault"))
            {
                Advertisement.Show("mainmenudefault", null);
            }
            else
            {
                if (Advertisement.isReady("mainmenurewarded"))
                {
                    Advertisement.Show("mainmenurewarded", null);
                }
                else
                { 
                    if (addsready)
			            {
				            ShowInterstitial ();
			            }
            
                }
            }

           
		}
	}

	/// <summary>
	/// Same chain as ShowAdsMainMenu, using the level-complete Chartboost location and placements.
	/// </summary>
	public void ShowAdsLevelComplete() {
        Debug.Log("Show Ads Level Complete");
		if (Chartboost.hasInterstitial (CBLocation.LevelComplete)) {
			Chartboost.showInterstitial (CBLocation.LevelComplete);
		} else {
           
            if (Advertisement.isReady("LevelCompletedefault"))
            {
                Advertisement.Show("LevelCompletedefault", null);
            }
            else
            {
                if (Advertisement.isReady("LevelCompleterewarded"))
                {
                    Advertisement.Show("LevelCompleterewarded", null);
                }
                else
                {
                    if (addsready)
			            {
				            ShowInterstitial ();
			            }
            
                }
            }

           
		}
	}

	public void ShowAdsGameOver() {
        Debug.Log("Show Ads Game Over");
		if (Chartboost.hasInterstitial (CBLocation.GameOver)) {
			Chartboost.showInterstitial (CBLocation.GameOver);
		} else {
            // A null placement id asks Unity Ads about its default placement.
            if (Advertisement.isReady(null))
            {
                Advertisement.Show(null, null);
            }
            else
            {
                if (Advertisement.isReady("rewardedVideoZone"))
                {
                    Advertisement.Show("rewardedVideoZone", null);
                }
                else
                {
                    if (addsready)
			            {
				            ShowInterstitial ();
			            }
                    
                }
            }

			
		}
	}

	public void CacheChartboostStartupAd() {
		if (!Chartboost.hasInterstitial(CBLocation.Startup)) {
			Chartboost.cacheInterstitial(CBLocation.Startup); 
		}
	}

	/// <summary>
	/// Unlike the other show methods, this does not check the cache first, so
	/// CacheChartboostStartupAd should run before it.
	/// </summary>
	public void ShowChartboostStartupAd() {
		Chartboost.showInterstitial (CBLocation.Startup);
	}

	public void ShowVideoAdsAchievement() {
		Debug.Log ("Show Video Ads Achievement");
		if (Chartboost.hasRewardedVideo (CBLocation.Achievements)) {
			Chartboost.showRewardedVideo (CBLocation.Achievements);
		}   
	}

	/// <summary>
	/// Lets callers check that a rewarded video is cached before offering one;
	/// ShowVideoAdsAchievement checks again and does nothing if none is cached.
	/// </summary>
	public bool HasVideoAdsAchievement() {
		Debug.Log ("Has Video Ads Achievement");
		return Chartboost.hasRewardedVideo (CBLocation.Achievements);
    }

    /// <summary>
    /// Builds a smart banner anchored at the top. HandleAdLoaded shows it once loaded, while the
    /// other banner handlers only log.
    /// </summary>
    private void RequestBanner()
    {
        string adunitid = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
        bannerView = new BannerView(adunitid, AdSize.SmartBanner, AdPosition.Top);
        
        // Register for ad events.
        bannerView.AdLoaded += HandleAdLoaded;
        bannerView.AdFailedToLoad += HandleAdFailedToLoad;
        bannerView.AdOpened += HandleAdOpened;
        bannerView.AdClosing += HandleAdClosing;
        bannerView.AdClosed += HandleAdClosed;
        bannerView.AdLeftApplication += HandleAdLeftApplication;
        
        bannerView.LoadAd(createAdRequest());

    }

	private void RequestInterstitial()
	{
		Debug.Log ("Request Admob Interstitial");
	string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
		// The previous interstitial is destroyed before being replaced, which releases its native
		// ad. The new object gets its own handler subscriptions below.
		if (interstitial != null) {
			interstitial.Destroy ();
		}
		interstitial = new InterstitialAd (adUnitId);
		
		// Called when an ad request has successfully loaded.
		interstitial.AdLoaded += HandleInterstitialLoaded;
		// Called when an ad request failed to load.
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		// Called when an ad is shown.
		interstitial.AdOpened += HandleInterstitialOpened;
		// Called when the ad is closing.
		interstitial.AdClosing += HandleInterstitialClosing;
		// Called when the ad is closed.
		interstitial.AdClosed += HandleInterstitialClosed;
		// Called when the ad click caused the user to leave the application.
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		
		// Request an interstitial ad.
		interstitial.LoadAd (createAdRequest ());
	}

	/// <summary>
	/// Every banner and interstitial request shares these settings: the simulator plus one named
	/// test device, a keyword, targeting hints and one extra key-value pair.
	/// </summary>
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
			.AddTestDevice("YOUR_TEST_DEVICE_ID")
			.AddKeyword("game")
			.SetGender(Gender.Male)
			.SetBirthday(new DateTime(1985, 1, 1))
			.TagForChildDirectedTreatment(false)
			.AddExtra("color_bg", "9B30FF")
			.Build();
	}

	private void ShowInterstitial()
	{
		Debug.Log ("Show Admob Interstitial ");
		// Shows only when the interstitial has loaded and neither Chartboost (by the static flag)
		// nor Unity Ads is showing; otherwise it only logs.
		if (interstitial.IsLoaded () && !isChartboostPlaying && !Advertisement.isShowing){
						interstitial.Show ();			
				} else {
						MonoBehaviour.print ("Interstitial is not ready yet.");
				}
	}

	/// <summary>
	/// Same checks as ShowInterstitial, but public, so GameManager.Restart can invoke it by message
	/// without the Chartboost and Unity Ads fallbacks.
	/// </summary>
	public void ShowAdmobInterstitial()
	{
		if (interstitial.IsLoaded () && !isChartboostPlaying && !Advertisement.isShowing){
						interstitial.Show ();			
				} else {
						MonoBehaviour.print ("Interstitial is not ready yet.");
				}
	}

	public void HandleAdLoaded(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdLoaded event received.");
		bannerView.Show();
	}
	
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		MonoBehaviour.print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}
	
	public void HandleAdOpened(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdOpened event received");
	}
	
	void HandleAdClosing(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdClosing event received");
	}
	
	public void HandleAdClosed(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdClosed event received");
	}
	
	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdLeftApplication event received");
	}

	/// <summary>
	/// The only place addsready becomes true, which unlocks the AdMob step of the show chains.
	/// </summary>
	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialLoaded event received.");
		addsready = true;
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
		addsready = false;
	}
	
	/// <summary>
	/// Opening, closing and closed all clear the flag, so the next CacheInterstitialNew requests a
	/// replacement interstitial.
	/// </summary>
	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialOpened event received");
		addsready = false;
	}
	
	void HandleInterstitialClosing(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialClosing event received");
		addsready = false;
	}
	
	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialClosed event received");
		addsready = false;
	}
	
	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialLeftApplication event received");
	}
}
