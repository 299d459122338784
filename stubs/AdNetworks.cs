// Stand-ins for the five ad SDKs that AdsNetwork calls: Unity Ads (UnityEngine.Advertisements),
// Google Mobile Ads (GoogleMobileAds.Api), StartApp, Chartboost (ChartboostSDK) and AdColony. There is
// no ad network here: a network has an ad once the code has initialised it with a non-empty id and
// requested or cached one; showing prints which network showed what and uses the ad up; a rewarded
// video always plays to its end.
using System;
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		const string Rewarded = "rewardedVideo";
		static bool interstitial, rewardedVideo;

		/// <summary>
		/// Fixed at true in this stub; Unity Ads answers by the platform the game runs on.
		/// </summary>
		public static bool isSupported { get { return true; } }

		// Initialising requests an ad for the default placement and for the rewarded one.
		public static void Initialize (string gameId, bool testMode) { interstitial = rewardedVideo = !string.IsNullOrEmpty (gameId); }

		public static bool IsReady (string placementId = null) { return placementId == Rewarded ? rewardedVideo : interstitial; }

		public static void Show (string placementId = null, ShowOptions options = null)
		{
			if (!IsReady (placementId))
			{
				options?.resultCallback?.Invoke (ShowResult.Failed);
				return;
			}
			if (placementId == Rewarded)
				rewardedVideo = false;
			else
				interstitial = false;
			Host.Print ("[ad] Unity Ads shows " + (placementId == Rewarded ? "a rewarded video" : "an interstitial"));
			options?.resultCallback?.Invoke (ShowResult.Finished);
		}
	}
}

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize ();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public class BannerView
	{
		readonly string adUnitId;
		readonly AdPosition position;
		bool loaded;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		// A loaded banner shows at once.
		public void LoadAd (AdRequest request)
		{
			loaded = !string.IsNullOrEmpty (adUnitId);
			Print ("shows " + adUnitId + " at the " + position);
		}

		public void Show () { Print ("shown"); }
		public void Hide () { Print ("hidden"); }

		public void Destroy ()
		{
			Print ("destroyed");
			loaded = false;
		}

		void Print (string what)
		{
			if (loaded)
				Host.Print ("[ad] AdMob banner " + what);
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;
		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd (string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd (AdRequest request) { loaded = !string.IsNullOrEmpty (adUnitId); }
		public bool IsLoaded () { return loaded; }

		public void Show ()
		{
			if (!loaded)
				return;
			loaded = false;
			Host.Print ("[ad] AdMob shows an interstitial");
			// OnAdClosed is raised inside Show in this stub, while AdMob raises it only once the
			// player closes the ad.
			OnAdClosed?.Invoke (this, EventArgs.Empty);
		}
	}
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		public interface AdEventListener
		{
			void onReceiveAd ();
			void onFailedToReceiveAd ();
		}

		public enum BannerType { AUTOMATIC }
		public enum BannerPosition { TOP }

		static bool initialised, loaded, splashShown;

		public static void init () { initialised = true; }

		public static void loadAd (AdEventListener listener)
		{
			// The listener is answered at once inside loadAd here; StartApp answers only when its
			// ad request comes back.
			loaded = initialised;
			if (loaded)
				listener.onReceiveAd ();
			else
				listener.onFailedToReceiveAd ();
		}

		public static void showAd ()
		{
			if (!loaded)
				return;
			loaded = false;
			Host.Print ("[ad] StartApp shows an interstitial");
		}

		// The splash shows once a run.
		public static void showSplash ()
		{
			if (splashShown)
				return;
			splashShown = true;
			Host.Print ("[ad] StartApp shows its splash");
		}

		public static void addBanner (BannerType type, BannerPosition position) { Host.Print ("[ad] StartApp banner at the " + position); }
		public static void removeBanner () { Host.Print ("[ad] StartApp banner removed"); }
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		readonly string name;
		public static readonly CBLocation HomeScreen = new CBLocation ("Home Screen");
		CBLocation (string name) { this.name = name; }
		public override string ToString () { return name; }
	}

	public static class Chartboost
	{
		static bool created;
		static CBLocation interstitial, rewardedVideo;

		public static event Action<CBLocation, int> didCompleteRewardedVideo;

		public static void CreateWithAppId (string appId, string appSignature) { created = !string.IsNullOrEmpty (appId) && !string.IsNullOrEmpty (appSignature); }

		public static void cacheInterstitial (CBLocation location)
		{
			if (created)
				interstitial = location;
		}

		public static void cacheRewardedVideo (CBLocation location)
		{
			if (created)
				rewardedVideo = location;
		}

		public static bool hasInterstitial (CBLocation location) { return interstitial == location; }
		public static bool hasRewardedVideo (CBLocation location) { return rewardedVideo == location; }

		public static void showInterstitial (CBLocation location)
		{
			if (!hasInterstitial (location))
				return;
			interstitial = null;
			Host.Print ("[ad] Chartboost shows an interstitial at " + location);
		}

		public static void showRewardedVideo (CBLocation location)
		{
			if (!hasRewardedVideo (location))
				return;
			rewardedVideo = null;
			Host.Print ("[ad] Chartboost shows a rewarded video at " + location);
			didCompleteRewardedVideo?.Invoke (location, 1);
		}
	}
}

// Configuring caches a video for the zone, when both ids are set.
public static class AdColony
{
	static string zone;
	static bool video;

	public static Action<bool> OnVideoFinished;

	public static void Configure (string appVersion, string appId, params string[] zoneIds)
	{
		zone = zoneIds.Length > 0 ? zoneIds[0] : null;
		video = !string.IsNullOrEmpty (appId) && !string.IsNullOrEmpty (zone);
	}

	public static bool IsVideoAvailable (string zoneId) { return video && zoneId == zone; }

	public static void ShowVideoAd (string zoneId)
	{
		if (!IsVideoAvailable (zoneId))
			return;
		video = false;
		Host.Print ("[ad] AdColony shows a video");
		// OnVideoFinished runs inside ShowVideoAd in this stub, while AdColony calls it only after
		// the video has ended.
		OnVideoFinished?.Invoke (true);
	}
}
