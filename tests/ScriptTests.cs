/*
 * Exercises scripts that need no scene of their own, each called directly after the menu scene has
 * loaded. UserPreferences picks the publisher and sets the ad ids and links used by AdsNetwork and
 * the link buttons. AdsNetwork chooses an interstitial or rewarded network and raises
 * IncentiveAdReward. Sound, fade, loading and Constant's helpers are checked through the printed
 * log, active objects, alpha values and the active scene index.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Scripts that need no scene of their own: publisher ids, ads, sounds, the fade, loading, links, helpers.
public class ScriptTests : Play
{
	[Fact]
	public void UserPreferencesPicksGtAndCopiesItsAndroidIdsAndLinks ()
	{
		// A stored value other than GT is replaced with GT on load, and every id and link comes
		// from that publisher's set.
		PlayerPrefs.SetString ("UserPref", "SA");
		Load (0);
		Assert.Equal ("GT", PlayerPrefs.GetString ("UserPref"));
		Assert.Equal ("UNITY_GAME_ID_5", UserPreferences.unityGameId);
		Assert.Equal ("ADMOB_BANNER_ID_4", UserPreferences.admobBannerId);
		Assert.Equal ("ADMOB_INTERSTITIAL_ID_4", UserPreferences.admobInterstitialId);
		Assert.Equal ("CHARTBOOST_APP_ID_4", UserPreferences.chartboostAppId);
		Assert.Equal ("CHARTBOOST_APP_SIGNATURE_4", UserPreferences.chartboostAppSignature);
		Assert.Equal ("", UserPreferences.adcolonyZoneId);
		Assert.Equal ("https://play.google.com/store/apps/developer?id=Example+Publisher+Four", UserPreferences.moreAppsLink);
		Assert.Equal ("https://play.google.com/store/apps/details?id=com.example.app.four", UserPreferences.rateUsLink);
	}

	[Fact]
	public void InterstitialTriesTheNamedNetworkFirstThenTheRestInOrderAndNoneWhenAdsAreRemoved ()
	{
		Load (0);
		Printed ();
		// The requested network is tried first, with the rest as fallbacks. The second unity
		// request falls through to StartApp, and six requests yield five ads.
		AdsNetwork.ShowNonIncentiveAd ("unity");
		AdsNetwork.ShowNonIncentiveAd ("unity");
		AdsNetwork.ShowNonIncentiveAd ("admob");
		AdsNetwork.ShowNonIncentiveAd ("admob");
		AdsNetwork.ShowNonIncentiveAd ("adcolony");
		AdsNetwork.ShowNonIncentiveAd ("nobody");
		Assert.Equal ("[ad] Unity Ads shows an interstitial\n[ad] StartApp shows an interstitial\n"
			+ "[ad] AdMob shows an interstitial\n[ad] AdMob shows an interstitial\n[ad] StartApp shows an interstitial\n", Printed ());
		// With RemoveAds set, even a request that named a network prints nothing.
		PlayerPrefs.SetInt ("RemoveAds", 1);
		AdsNetwork.ShowNonIncentiveAd ("startapp");
		Assert.Equal ("", Printed ());
	}

	[Fact]
	public void ChartboostIsCreatedWithThePublisherAppIdSoItShowsAndRewards ()
	{
		Load (0);
		int rewards = 0;
		// The handler counts rewards, so exactly one reward after a Chartboost video shows that
		// the reward fires once per shown video.
		AdsNetwork.IncentiveAdReward += () => rewards++;
		Printed ();
		AdsNetwork.ShowNonIncentiveAd ("chartboost");
		AdsNetwork.ShowIncentiveAd ("chartboost");
		Assert.Equal ("[ad] Chartboost shows an interstitial at Home Screen\n[ad] Chartboost shows a rewarded video at Home Screen\n", Printed ());
		Assert.Equal (1, rewards);
	}

	[Fact]
	public void RewardedVideoRewardsOnlyWhenOneIsShown ()
	{
		Load (0);
		int rewards = 0;
		AdsNetwork.IncentiveAdReward += () => rewards++;
		// Two Unity videos reward twice. Later Unity and AdMob requests show nothing and give no
		// reward, so the reward depends on a video being shown.
		AdsNetwork.ShowIncentiveAd ("unity");
		Assert.Equal (1, rewards);
		AdsNetwork.ShowIncentiveAd ("unity");
		Assert.Equal (2, rewards);
		Printed ();
		AdsNetwork.ShowIncentiveAd ("unity");
		AdsNetwork.ShowIncentiveAd ("admob");
		Assert.Equal (2, rewards);
		Assert.Equal ("", Printed ());
	}

	[Fact]
	public void BannerShowsAtStartHidesShowsAndIsDestroyedAndTheSplashShowsOnce ()
	{
		// Loading the menu twice shows the banner each time but the splash only once.
		Load (0);
		Host.Step (Host.FrameLength);
		Load (0);
		var start = Printed ();
		Assert.Equal (2, start.Split ("[ad] AdMob banner shows ADMOB_BANNER_ID_4 at the Top").Length - 1);
		Assert.Equal (1, start.Split ("[ad] StartApp shows its splash").Length - 1);
		// After the banner is destroyed, a further show request prints nothing.
		AdsNetwork.HideAdmobBanner ();
		AdsNetwork.ShowAdmobBanner ();
		AdsNetwork.DestroyAdmobBanner ();
		AdsNetwork.ShowAdmobBanner ();
		Assert.Equal ("[ad] AdMob banner hidden\n[ad] AdMob banner shown\n[ad] AdMob banner destroyed\n", Printed ());
	}

	[Fact]
	public void EachSoundPlaysWhenItsClipIsSetAndMusicTurnsOffAndOn ()
	{
		Load (0);
		var sounds = AudioManager._Instance;
		Printed ();
		sounds.buttonSound ();
		sounds.buttonSound1 ();
		sounds.levelFailSound ();
		sounds.levelCompleteSound ();
		sounds.txtWriteeSound ();
		sounds.EnemyDeath ();
		sounds.BottleBreakSound ();
		Assert.Equal ("[sound] ButtonClick\n[sound] ButtonClick1\n[sound] LevelFail\n[sound] LevelComplete\n[sound] TextType\n[sound] EnemyDeath\n[sound] BottleBreak\n", Printed ());
		// Clearing a clip silences its sound instead of failing.
		sounds.ButtonClick = null;
		sounds.buttonSound ();
		Assert.Equal ("", Printed ());
		// Stopping the music deactivates the Music object and playing reactivates it.
		sounds.stopBgMusic ();
		Assert.False (Shown ("Music"));
		sounds.PlayBgMusic ();
		Assert.True (Shown ("Music"));
	}

	[Fact]
	public void ScreenFadeGoesFromOpaqueToClearThenHides ()
	{
		Load (0);
		var fade = CameraFade._instance;
		Assert.False (Shown ("FadeImage"));
		// The fade starts fully opaque and is at half alpha after 0.5 s. It is still active at 1 s
		// and inactive by 1.5 s.
		fade.FadeInFadeOut ();
		Assert.Equal (1f, fade.img.color.a);
		Host.Step (0.5f);
		Assert.Equal (0.5f, fade.img.color.a, 3);
		Host.Step (0.5f);
		Assert.True (Shown ("FadeImage"));
		Host.Step (0.5f);
		Assert.False (Shown ("FadeImage"));
	}

	[Fact]
	public void LoadingSwitchesToTheNamedSceneOnceItIsLoaded ()
	{
		PlayerPrefs.SetInt (Constant._CurrentLevel, 1);
		PlayerPrefs.SetInt (Constant._Helliopter, 1);
		// Scene 2 is registered only for this test, holding just the Loading script.
		Host.RegisterScene (2, "Loading", () => new GameObject ("Loading").AddComponent<Loading> ());
		Load (2);
		// Loading stays one frame on its own scene, then switches to scene 1, the gameplay scene.
		Host.Step (Host.FrameLength);
		Assert.Equal (2, Scene);
		Host.Step (Host.FrameLength);
		Assert.Equal (1, Scene);
	}

	[Fact]
	public void RateButtonAndPromoOpenTheirLinks ()
	{
		Load (0);
		var promo = new GameObject ("Promo").AddComponent<Promo> ();
		promo.url = "https://example.com/promo";
		Printed ();
		promo.OnPromo ();
		// Promo opens its own url without a click sound; RateButton clicks, then opens the rate
		// link.
		new GameObject ("RateButton").AddComponent<RateButton> ().RateButtonClick ();
		Assert.Equal ("[url] https://example.com/promo\n[sound] ButtonClick\n[url] " + UserPreferences.rateUsLink + "\n", Printed ());
	}

	[Fact]
	public void ConstantShowsHidesObjectsAndLoadsScenesByName ()
	{
		var panel = new GameObject ("Panel");
		Constant.ShowHideObject (panel, false);
		Assert.False (panel.activeSelf);
		Constant.ShowHideObject (panel, true);
		Assert.True (panel.activeSelf);
		// ShowHideObject logs each change with the object's name and new value.
		Assert.Equal ("[log] Object: Panel Valaue: False\n[log] Object: Panel Valaue: True\n", Printed ());
		// Loading by name goes through the frame loop, so the scene changes only after a step.
		Constant.LoadSceneName ("MainMenu");
		Host.Step (Host.FrameLength);
		Assert.Equal (0, Scene);
	}
}
