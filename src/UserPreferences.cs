/*
 * Picks one named profile of ad-network ids and store links and publishes it through public static
 * strings that other scripts read, such as mmManager for its More and Rate buttons. Awake writes
 * the profile key to PlayerPrefs, reads it back, and passes the result to SetAdIds and
 * SetStoreLinks. Each of those switches on the key and copies the matching instance fields into
 * the statics. Because Awake stores "GT" just before reading it, the GT values are the ones
 * applied, and anything read before Awake runs sees empty strings.
 */
using UnityEngine;
using System;

public class UserPreferences : MonoBehaviour
{

	/// <summary>
	/// These are the shared results read by other scripts. Each starts as an empty string and keeps
	/// its value until a matching case in SetAdIds or SetStoreLinks assigns it.
	/// </summary>
	public static string unityGameId = string.Empty;
	public static string admobBannerId = string.Empty;
	public static string admobInterstitialId = string.Empty;
	public static string chartboostAppId = string.Empty;
	public static string chartboostAppSignature = string.Empty;
	/// <summary>
	/// Only the SA and IG cases of SetAdIds assign these two extra-network fields. Under any other
	/// profile they keep whatever they held before, which is empty on a fresh start.
	/// </summary>
	public static string adcolonyAppId = string.Empty;
	public static string adcolonyZoneId = string.Empty;
	public static string moreAppsLink = string.Empty;
	public static string rateUsLink = string.Empty;
		
	/////Ids for Android
		
	String unityGameId_Android_FGFF = "UNITY_GAME_ID_1"; 
	/// <summary>
	/// These are per-profile source values. The suffix after the platform name is the profile key
	/// matched in the switch statements, so the FGFF fields are copied only when the key is exactly
	/// "FGFF".
	/// </summary>
	String admobBannerId_Android_FGFF = "ADMOB_BANNER_ID_1";
	String admobInterstitialId_Android_FGFF = "ADMOB_INTERSTITIAL_ID_1";
	String chartboostAppId_Android_FGFF = "CHARTBOOST_APP_ID_1";
	String chartboostAppSignature_Android_FGFF = "CHARTBOOST_APP_SIGNATURE_1";

	/////Ids for IOS

	String unityGameId_iOS_FGFF = "UNITY_GAME_ID_2";
	String admobBannerId_iOS_FGFF = string.Empty;
	String admobInterstitialId_iOS_FGFF = string.Empty;
	String chartboostAppId_iOS_FGFF = string.Empty;
	String chartboostAppSignature_iOS_FGFF = string.Empty;

	/////Store Links

	String moreAppsLink_Android_FGFF = "https://play.google.com/store/apps/developer?id=Example+Publisher+One";
	String rateUsLink_Android_FGFF = "https://play.google.com/store/apps/details?id=com.example.app.one";

	String moreAppsLink_iOS_FGFF = string.Empty;
	String rateUsLink_iOS_FGFF = string.Empty;

	/////Ids for Android

	String unityGameId_Android_SA = "UNITY_GAME_ID_3"; 
	/// <summary>
	/// SA is one of two profiles whose case also copies the extra-network app and zone ids.
	/// </summary>
	String admobBannerId_Android_SA = "ADMOB_BANNER_ID_2";
	String admobInterstitialId_Android_SA = "ADMOB_INTERSTITIAL_ID_2";
	String chartboostAppId_Android_SA = "CHARTBOOST_APP_ID_2";
	String chartboostAppSignature_Android_SA = "CHARTBOOST_APP_SIGNATURE_2";
	String adcolonyAppId_Android_SA = "ADCOLONY_APP_ID_1";
	String adColonyZoneId_Android_SA = "ADCOLONY_ZONE_ID_1";

	/////Ids for IOS
	
	String unityGameId_iOS_SA = "UNITY_GAME_ID_2";
	String admobBannerId_iOS_SA = string.Empty;
	String admobInterstitialId_iOS_SA = string.Empty;
	String chartboostAppId_iOS_SA = string.Empty;
	String chartboostAppSignature_iOS_SA = string.Empty;
	
	/////Store Links
	
	String moreAppsLink_Android_SA = "https://play.google.com/store/apps/developer?id=Example+Publisher+Two";
	String rateUsLink_Android_SA = "https://play.google.com/store/apps/details?id=com.example.app.two";
	
	String moreAppsLink_iOS_SA = string.Empty;
	String rateUsLink_iOS_SA = string.Empty;


	/////Ids for Android
		
	String unityGameId_Android_4WG = "UNITY_GAME_ID_4"; 
	String admobBannerId_Android_4WG = "ADMOB_BANNER_ID_3";
	String admobInterstitialId_Android_4WG = "ADMOB_INTERSTITIAL_ID_3";
	String chartboostAppId_Android_4WG = "CHARTBOOST_APP_ID_3";
	String chartboostAppSignature_Android_4WG = "CHARTBOOST_APP_SIGNATURE_3";
		
	/////Ids for IOS
		
	String unityGameId_iOS_4WG = string.Empty;
	String admobBannerId_iOS_4WG = string.Empty;
	String admobInterstitialId_iOS_4WG = string.Empty;
	String chartboostAppId_iOS_4WG = string.Empty;
	String chartboostAppSignature_iOS_4WG = string.Empty;
		
	/////Store Links
		
	String moreAppsLink_Android_4WG = "https://play.google.com/store/apps/developer?id=Example+Publisher+Three";
	String rateUsLink_Android_4WG = "https://play.google.com/store/apps/details?id=com.example.app.three";
		
	String moreAppsLink_iOS_4WG = string.Empty;
	String rateUsLink_iOS_4WG = string.Empty;

	//// GT

	/////Ids for Android

	String unityGameId_Android_GT = "UNITY_GAME_ID_5"; 
	String admobBannerId_Android_GT = "ADMOB_BANNER_ID_4";
	String admobInterstitialId_Android_GT = "ADMOB_INTERSTITIAL_ID_4";
	String chartboostAppId_Android_GT = "CHARTBOOST_APP_ID_4";
	String chartboostAppSignature_Android_GT = "CHARTBOOST_APP_SIGNATURE_4";
		
	/////Ids for IOS
		
	String unityGameId_iOS_GT = string.Empty;
	String admobBannerId_iOS_GT = string.Empty;
	String admobInterstitialId_iOS_GT = string.Empty;
	String chartboostAppId_iOS_GT = string.Empty;
	String chartboostAppSignature_iOS_GT = string.Empty;
		
	/////Store Links
		
	String moreAppsLink_Android_GT = "https://play.google.com/store/apps/developer?id=Example+Publisher+Four";
	String rateUsLink_Android_GT = "https://play.google.com/store/apps/details?id=com.example.app.four";
		
	String moreAppsLink_iOS_GT = string.Empty;
	String rateUsLink_iOS_GT = string.Empty;


	//// QRE

	/////Ids for Android

	String unityGameId_Android_QRE = "UNITY_GAME_ID_6"; 
	String admobBannerId_Android_QRE = "ADMOB_BANNER_ID_5";
	String admobInterstitialId_Android_QRE = "ADMOB_INTERSTITIAL_ID_5";
	String chartboostAppId_Android_QRE = "CHARTBOOST_APP_ID_5";
	String chartboostAppSignature_Android_QRE = "CHARTBOOST_APP_SIGNATURE_5";
		
	/////Ids for IOS
		
	String unityGameId_iOS_QRE = string.Empty;
	String admobBannerId_iOS_QRE = string.Empty;
	String admobInterstitialId_iOS_QRE = string.Empty;
	String chartboostAppId_iOS_QRE = string.Empty;
	String chartboostAppSignature_iOS_QRE = string.Empty;
		
	/////Store Links
		
	String moreAppsLink_Android_QRE = "https://play.google.com/store/apps/developer?id=Example+Publisher+Five";
	String rateUsLink_Android_QRE = "https://play.google.com/store/apps/details?id=com.example.app.five";
		
	String moreAppsLink_iOS_QRE = string.Empty;
	String rateUsLink_iOS_QRE = string.Empty;


	//// IG

	/////Ids for Android

	String unityGameId_Android_IG = "UNITY_GAME_ID_7"; 
	String admobBannerId_Android_IG = "ADMOB_BANNER_ID_6";
	String admobInterstitialId_Android_IG = "ADMOB_INTERSTITIAL_ID_6";
	String chartboostAppId_Android_IG = "CHARTBOOST_APP_ID_6";
	String chartboostAppSignature_Android_IG = "CHARTBOOST_APP_SIGNATURE_6";
	/// <summary>
	/// These are empty, so choosing IG sets the shared extra-network ids to empty strings and
	/// overwrites any earlier values.
	/// </summary>
	String adcolonyAppId_Android_IG = string.Empty;
	String adColonyZoneId_Android_IG = string.Empty;
		
	/////Ids for IOS
		
	String unityGameId_iOS_IG = string.Empty;
	String admobBannerId_iOS_IG = string.Empty;
	String admobInterstitialId_iOS_IG = string.Empty;
	String chartboostAppId_iOS_IG = string.Empty;
	String chartboostAppSignature_iOS_IG = string.Empty;
		
	/////Store Links
		
	String moreAppsLink_Android_IG = "https://play.google.com/store/apps/developer?id=Example+Publisher+Six";
	String rateUsLink_Android_IG = "https://play.google.com/store/apps/details?id=com.example.app.six";
		
	String moreAppsLink_iOS_IG = string.Empty;
	String rateUsLink_iOS_IG = string.Empty;

	/// <summary>
	/// Both setters read the same stored key, so the ad ids and the store links always come from
	/// the same profile.
	/// </summary>
	void Awake(){
		SetUserPreferences("GT");
		SetAdIds(GetUserPreferences());
		SetStoreLinks(GetUserPreferences());
	}

	/// <summary>
	/// Stores the profile key under "UserPref" in PlayerPrefs, where it persists across sessions
	/// until it is overwritten.
	/// </summary>
	void SetUserPreferences(string _user){
		PlayerPrefs.SetString("UserPref",_user);
	}

	/// <summary>
	/// Returns the stored profile key, or an empty string if none was saved. An empty key matches
	/// no case, so the statics stay unchanged.
	/// </summary>
	string GetUserPreferences(){
		return PlayerPrefs.GetString("UserPref",string.Empty);
	}

	/// <summary>
	/// Copies the Android ad ids for the given key into the statics. For example, "GT" sets
	/// unityGameId from unityGameId_Android_GT, and the banner, interstitial, app id and signature
	/// fields are set the same way. A key with no case does nothing, because the switch has no
	/// default and string matching is case-sensitive. This includes an empty key or one in the
	/// wrong case.
	/// </summary>
	void SetAdIds(string _userPref){
		switch(_userPref){
		case "FGFF":
				unityGameId = unityGameId_Android_FGFF;
				admobBannerId = admobBannerId_Android_FGFF;
				admobInterstitialId = admobInterstitialId_Android_FGFF;
				chartboostAppId = chartboostAppId_Android_FGFF;
				chartboostAppSignature = chartboostAppSignature_Android_FGFF;
			break;
		
		case "SA":
			unityGameId = unityGameId_Android_SA;
			admobBannerId = admobBannerId_Android_SA;
			admobInterstitialId = admobInterstitialId_Android_SA;
			chartboostAppId = chartboostAppId_Android_SA;
			chartboostAppSignature = chartboostAppSignature_Android_SA;
			adcolonyAppId = adcolonyAppId_Android_SA;
			adcolonyZoneId = adColonyZoneId_Android_SA;
		break;

		case "4WG":
					unityGameId = unityGameId_Android_4WG;
					admobBannerId = admobBannerId_Android_4WG;
					admobInterstitialId = admobInterstitialId_Android_4WG;
					chartboostAppId = chartboostAppId_Android_4WG;
					chartboostAppSignature = chartboostAppSignature_Android_4WG;
		break;

		case "GT":
			unityGameId = unityGameId_Android_GT;
			admobBannerId = admobBannerId_Android_GT;
			admobInterstitialId = admobInterstitialId_Android_GT;
			chartboostAppId = chartboostAppId_Android_GT;
			chartboostAppSignature = chartboostAppSignature_Android_GT;
		break;

		case "QRE":
			unityGameId = unityGameId_Android_QRE;
			admobBannerId = admobBannerId_Android_QRE;
			admobInterstitialId = admobInterstitialId_Android_QRE;
			chartboostAppId = chartboostAppId_Android_QRE;
			chartboostAppSignature = chartboostAppSignature_Android_QRE;
		break;

		case "IG":
			unityGameId = unityGameId_Android_IG;
			admobBannerId = admobBannerId_Android_IG;
			admobInterstitialId = admobInterstitialId_Android_IG;
			chartboostAppId = chartboostAppId_Android_IG;
			chartboostAppSignature = chartboostAppSignature_Android_IG;
			adcolonyAppId = adcolonyAppId_Android_IG;
			adcolonyZoneId = adColonyZoneId_Android_IG;
		break;

		}
	}

	/// <summary>
	/// Sets the two store links from the Android fields of the given profile. An unmatched key
	/// leaves both links as they were, and mmManager passes them unchanged to Application.OpenURL.
	/// </summary>
	void SetStoreLinks(string _userPref){
		switch(_userPref){
		case "FGFF":
			moreAppsLink = moreAppsLink_Android_FGFF;
			rateUsLink = rateUsLink_Android_FGFF;
		break;
			
		case "SA":
			moreAppsLink = moreAppsLink_Android_SA;
			rateUsLink = rateUsLink_Android_SA;
		break;

		case "4WG":
			moreAppsLink = moreAppsLink_Android_4WG;
			rateUsLink = rateUsLink_Android_4WG;
		break;

		case "GT":
			moreAppsLink = moreAppsLink_Android_GT;
			rateUsLink = rateUsLink_Android_GT;
		break;

		case "QRE":
			moreAppsLink = moreAppsLink_Android_QRE;
			rateUsLink = rateUsLink_Android_QRE;
		break;

		case "IG":
			moreAppsLink = moreAppsLink_Android_IG;
			rateUsLink = rateUsLink_Android_IG;
		break;

		}
	}

}
