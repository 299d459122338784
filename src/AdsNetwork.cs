/*
 * Spreads ads across Unity Ads, AdMob, StartApp, Chartboost and AdColony using static state. Start
 * sets up each of the five SDKs and preloads ads from AdMob, StartApp and Chartboost.
 * ShowNonIncentiveAd and ShowIncentiveAd then show an ad from the first ready network, starting
 * with the one named by the priority string. A PlayerPrefs flag named RemoveAds gates the AdMob
 * banner, the StartApp splash and non-rewarded ads. Rewarded completions from Unity Ads and
 * Chartboost all end in the single IncentiveAdReward event.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using StartApp;
using ChartboostSDK;

public class AdsNetwork : MonoBehaviour
{
	/// <summary>
	/// The callback takes no arguments, so subscribers learn only that a reward was earned, not
	/// which network gave it or how much.
	/// </summary>
	public delegate void AdReward ();
	/// <summary>
	/// Raised on a finished Unity rewarded video and on a completed Chartboost rewarded video; it
	/// is null while nobody subscribes, hence the null checks before each raise.
	/// </summary>
	public static event AdReward IncentiveAdReward;

	/// <summary>
	/// Only assigned in LoadAdmobBanner when RemoveAds is 0, so ShowAdmobBanner, HideAdmobBanner
	/// and DestroyAdmobBanner require that a banner was created first.
	/// </summary>
	private static BannerView bannerView;

	private static InterstitialAd admobInterstitial;

	private static StartappAdEventListener startappAdEventListener = new StartappAdEventListener ();
	/// <summary>
	/// Set true by the listener when a StartApp ad arrives; each StartApp show path clears it and
	/// requests the next ad.
	/// </summary>
	private static bool isStartappInterstitialLoaded = false;
	/// <summary>
	/// A failed load leaves the flag false, so the fallback chains skip StartApp.
	/// </summary>
	public class StartappAdEventListener : StartAppWrapper.AdEventListener
	{

		public void onReceiveAd ()
		{
			isStartappInterstitialLoaded = true;
		}

		public void onFailedToReceiveAd ()
		{
		}
	}

	/// <summary>
	/// Each SDK is set up before its ads are requested, for example StartAppWrapper.init before
	/// loadAd and Chartboost.CreateWithAppId before caching.
	/// </summary>
	void Start ()
	{
		InitializeUnityAdvertisement ();

		LoadAdmobBanner ();
		LoadAdmobInterstitial ();

		InitializeStartappSDK ();
		LoadStartappInterstitial ();

		CreateChartboostAppId ();
		SetupChartboostDelegate ();
		CacheChartboostInterstitial ();
		CacheChartboostRewardedVideo ();

		ConfigureAdcolony ();
	}

	void OnGUI ()
	{
		
		ShowStartappSplash ();
	}

	/// <summary>
	/// Unity Ads is only initialized where the platform reports support; false turns test mode off.
	/// </summary>
	void InitializeUnityAdvertisement ()
	{
		if (Advertisement.isSupported) {
			Advertisement.Initialize (UserPreferences.unityGameId, false);
		}
	}

	void LoadAdmobBanner ()
	{
		if (PlayerPrefs.GetInt ("RemoveAds", 0) == 0) {
			bannerView = new BannerView (UserPreferences.admobBannerId, AdSize.Banner, AdPosition.Top);
			AdRequest request = new AdRequest.Builder ().Build ();
			bannerView.LoadAd (request);
		}
	}

	public static void ShowAdmobBanner ()
	{
		bannerView.Show ();
	}

	public static void HideAdmobBanner ()
	{
		bannerView.Hide ();
	}

	public static void DestroyAdmobBanner ()
	{
		bannerView.Destroy ();
	}

	void LoadAdmobInterstitial ()
	{
		admobInterstitial = new InterstitialAd (UserPreferences.admobInterstitialId);
		AdRequest request = new AdRequest.Builder ().Build ();
		admobInterstitial.LoadAd (request);
		// The close handler is attached to each new instance, so closing an ad at once requests a
		// fresh one.
		admobInterstitial.OnAdClosed += new System.EventHandler<System.EventArgs> (HandleAdmobInterstitialOnAdClosed);
	}

	void HandleAdmobInterstitialOnAdClosed (object sender, System.EventArgs args)
	{
		LoadAdmobInterstitial ();
	}

	void InitializeStartappSDK ()
	{
		StartAppWrapper.init ();
	}

	void LoadStartappBanner ()
	{
		if (PlayerPrefs.GetInt ("RemoveAds", 0) == 0) {
			StartAppWrapper.addBanner (StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.TOP);
		}
	}

	public static void RemoveStartappBanner ()
	{
		StartAppWrapper.removeBanner ();
	}

	void ShowStartappSplash ()
	{
		if (PlayerPrefs.GetInt ("RemoveAds", 0) == 0) {
			StartAppWrapper.showSplash ();
		}
	}

	static void LoadStartappInterstitial ()
	{
		StartAppWrapper.loadAd (startappAdEventListener);
	}

	void CreateChartboostAppId ()
	{
		Chartboost.CreateWithAppId (UserPreferences.chartboostAppId, UserPreferences.chartboostAppSignature);
	}

	void SetupChartboostDelegate ()
	{
		Chartboost.didCompleteRewardedVideo += HandleChartboostVideoReward;
	}

	void CacheChartboostInterstitial ()
	{
		Chartboost.cacheInterstitial (CBLocation.HomeScreen);
	}

	void CacheChartboostRewardedVideo ()
	{
		Chartboost.cacheRewardedVideo (CBLocation.HomeScreen);
	}

	void ConfigureAdcolony ()
	{
		AdColony.Configure (
			"version:1.0,store:google",  // Version number and store identifier
			UserPreferences.adcolonyAppId,  // Adcolony app ID
			UserPreferences.adcolonyZoneId); // Adcolony zone ID
		// Assignment replaces any earlier OnVideoFinished handler instead of adding to it.
		AdColony.OnVideoFinished = HandleAdcolonyVideoReward;
	}

	/// <summary>
	/// Does nothing when RemoveAds is nonzero. Otherwise the network named by priority is tried
	/// first and the others follow in a fixed order, so only the first ready one is shown. With
	/// priority "admob", AdMob not loaded and Unity Ads ready, Unity Ads is shown. A string other
	/// than the five handled here shows nothing.
	/// </summary>
	public static void ShowNonIncentiveAd (string priority)
	{
		if (PlayerPrefs.GetInt ("RemoveAds", 0) == 0) {
			if (priority.Equals ("unity")) {
				if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				} else if (isStartappInterstitialLoaded) {
					// Clearing the flag and reloading keeps the same StartApp ad from being shown
					// twice.
					StartAppWrapper.showAd ();
					isStartappInterstitialLoaded = false;
					LoadStartappInterstitial ();
				} else if (Chartboost.hasInterstitial (CBLocation.HomeScreen)) {
					Chartboost.showInterstitial (CBLocation.HomeScreen);
				} else if (AdColony.IsVideoAvailable (UserPreferences.adcolonyZoneId)) {
					AdColony.ShowVideoAd (UserPreferences.adcolonyZoneId);
				} else if (admobInterstitial.IsLoaded ()) {
				}
			} else if (priority.Equals ("admob")) {
				if (admobInterstitial.IsLoaded ()) {
					admobInterstitial.Show ();
				} else if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				} else if (isStartappInterstitialLoaded) {
					StartAppWrapper.showAd ();
					isStartappInterstitialLoaded = false;
					LoadStartappInterstitial ();
				} else if (Chartboost.hasInterstitial (CBLocation.HomeScreen)) {
					Chartboost.showInterstitial (CBLocation.HomeScreen);
				} else if (AdColony.IsVideoAvailable (UserPreferences.adcolonyZoneId)) {
					AdColony.ShowVideoAd (UserPreferences.adcolonyZoneId);
				}
			} else if (priority.Equals ("startapp")) {
				if (isStartappInterstitialLoaded) {
					StartAppWrapper.showAd ();
					isStartappInterstitialLoaded = false;
					LoadStartappInterstitial ();
				} else if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				} else if (Chartboost.hasInterstitial (CBLocation.HomeScreen)) {
					Chartboost.showInterstitial (CBLocation.HomeScreen);
				} else if (AdColony.IsVideoAvailable (UserPreferences.adcolonyZoneId)) {
					AdColony.ShowVideoAd (UserPreferences.adcolonyZoneId);
				} else if (admobInterstitial.IsLoaded ()) {
				}
			} else if (priority.Equals ("chartboost")) {
				if (Chartboost.hasInterstitial (CBLocation.HomeScreen)) {
					Chartboost.showInterstitial (CBLocation.HomeScreen);
				} else if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				} else if (isStartappInterstitialLoaded) {
					StartAppWrapper.showAd ();
					isStartappInterstitialLoaded = false;
					LoadStartappInterstitial ();
				} else if (AdColony.IsVideoAvailable (UserPreferences.adcolonyZoneId)) {
					AdColony.ShowVideoAd (UserPreferences.adcolonyZoneId);
				}
			} else if (priority.Equals ("adcolony")) {
				if (AdColony.IsVideoAvailable (UserPreferences.adcolonyZoneId)) {
					AdColony.ShowVideoAd (UserPreferences.adcolonyZoneId);
				} else if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				} else if (isStartappInterstitialLoaded) {
					StartAppWrapper.showAd ();
					isStartappInterstitialLoaded = false;
					LoadStartappInterstitial ();
				} else if (Chartboost.hasInterstitial (CBLocation.HomeScreen)) {
					Chartboost.showInterstitial (CBLocation.HomeScreen);
				} else if (admobInterstitial.IsLoaded ()) {
				}
			}
		}
	}

	/// <summary>
	/// Not gated by RemoveAds. Only "unity" and "chartboost" are handled, each falling back to the
	/// other, and the reward comes later through the network callbacks.
	/// </summary>
	public static void ShowIncentiveAd (string priority)
	{
		if (priority.Equals ("unity")) {
			if (Advertisement.IsReady ("rewardedVideo")) {
				ShowOptions options = new ShowOptions {
					resultCallback = HandleUnityAdvertisementReward
				};
				Advertisement.Show ("rewardedVideo", options);
			} else if (Chartboost.hasRewardedVideo (CBLocation.HomeScreen)) {
				Chartboost.showRewardedVideo (CBLocation.HomeScreen);
			}
		} else if (priority.Equals ("chartboost")) {
			if (Chartboost.hasRewardedVideo (CBLocation.HomeScreen)) {
				Chartboost.showRewardedVideo (CBLocation.HomeScreen);
			} else if (Advertisement.IsReady ("rewardedVideo")) {
				ShowOptions options = new ShowOptions {
					resultCallback = HandleUnityAdvertisementReward
				};
				Advertisement.Show ("rewardedVideo", options);
			}
		}
	}

	/// <summary>
	/// Only Finished grants the reward; Failed and Skipped notify nobody.
	/// </summary>
	static void HandleUnityAdvertisementReward (ShowResult showResult)
	{
		switch (showResult) {
		case ShowResult.Failed:
			break;
		case ShowResult.Skipped:
			break;
		case ShowResult.Finished:
			if (IncentiveAdReward != null) {
				IncentiveAdReward ();
			}
			break;
		}
	}

	/// <summary>
	/// The location and reward amount are ignored.
	/// </summary>
	static void HandleChartboostVideoReward (CBLocation location, int reward)
	{
		if (IncentiveAdReward != null) {
			IncentiveAdReward ();
		}
	}

	void HandleAdcolonyVideoReward (bool ad_was_shown)
	{
	}
}
