/*
 * Holds static state and helpers shared by all scripts: string keys, gameplay flags and counters,
 * per-level tables, store links, and small wrappers for toggling objects and loading scenes.
 * Because every field is static, each value keeps its value across scene loads until some script
 * changes it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Constant : MonoBehaviour
{
	public static string _Cash = "Cash";
	public static string _CurrentLevel = "currentLevel";
	public static string _LevelCompleted = "completed";
	public static string _Weapon0= "Gun0";
	public static string _h1 = "H1";
	public static string _h2 = "H2";
    public static string _h3 = "H3";
    public static string _Weapon4 = "Gun4";
	public static string _Weapon5 = "Gun5";
	public static string _Weapon6 = "Gun6";
	public static string _Weapon7 = "Gun7";
	public static string _Weapon8 = "Gun8";
	/// <summary>
	/// ControllerSwitch reads this PlayerPrefs key as a helicopter number from 1 to 3 and subtracts
	/// one to index its array.
	/// </summary>
	public static string _Helliopter= "Helic";
	public static string _GameMusic="Music";
	public static string _GameSound="Sound";
	public static string _dName=string.Empty;
	public static int RateUsCount=0;
	public static bool IsExitShow=false;
	public static int AdShown=0;
	public static bool isBombDisplay=false;
	public static string _totalCash="cash";
	public static string _devString="_GT";
	public static bool _loadLevelSelection = false;
	public static int _bottleTotal = 0;
	public static int _bottleCount = 0;
	public static bool isCarEnter = false;
	public  static bool isCarExit = true;
	public static bool gamepause=false;
	public static bool gameover=false;
	public static int weaponIndex = 0;
    public static int helicopterIndex = 0;
    public static bool isObjectiveDisplay=false;
	public static bool isMoveToLevelSelection=false;
	public static bool _isHeli1Unlock=false;
	public static bool _isHeli2Unlock=false;
	public static int TotalEnemy=0;
	public static int killEnemy=0;
    public static bool isLevelUp = false;
	public static int TotalBomb=0;
	public static int DifcuseBomb=0;
	public static bool isTimeStart=false;
	public static bool isAdDisplayOnRestart=false;
	public static bool isAdDisplayOnMainMenu=false;

    public static int randomIncrement = 0;
    public static int moveToPosition = 0;
	public static int LevelNo=0;
    public static bool _isCompanionActive = false;
    /// <summary>
    /// Exactly ten slots; sortPos starts empty and only changes through its callers.
    /// </summary>
    public static int[] randompos = new int[10];
    public static List<int> sortPos = new List<int>();
    public static bool isLevelFail=false;
	public static bool isLevelComeplete=false;
	public static bool isAmmoOut=false;
	public static bool isLevelSelectionShown=false;
	public static bool isGameComplete=false;
	public static bool isGameOver=false;
	public static bool isTimeUp=false;
	public static bool isAmmoAddPanel=false;
	/// <summary>
	/// Starts at 1, not 0; ControllerSwitch.ChangeWeapon compares it against fixed level numbers.
	/// </summary>
	public static int CurrentLevelNo=1;
	public static bool ObjectiveShownComplte=false;
	public static int _CNumber=0;

	/// <summary>
	/// timeArr has 15 entries and enemyArr has 16, so valid indexes run from 0 to 14 and from 0 to
	/// 15; any level index must stay within the table being read.
	/// </summary>
	public static float[] timeArr = { 300f, 300f, 300f, 300f, 300f, 300f, 300f, 300f, 300f, 300f, 240f, 300f, 400f, 400f, 400f };
	public static int[] enemyArr = { 2, 2, 3, 4, 4, 6, 7, 9, 9, 6, 3, 3, 3, 3, 3, 3 };

	/// <summary>
	/// Store links, four per label: more-apps and rate pages for Android and iOS.
	/// </summary>
	public static string GalvodexURLMoreApp_Android = "https://play.google.com/store/apps/developer?id=Example+Studio";
	public static string GalvodexURLRate_Android = "https://play.google.com/store/apps/details?id=com.example.actiongame&hl=en";
	public static string GalvodexURLMoreApp_IOS = "https://itunes.apple.com/us/developer/example-studio/id0000000000";
	public static string GalvodexURLRate_IOS = "https://itunes.apple.com/us/app/example-action-game/id0000000001?mt=8";

	public static string TorterenURLMoreApp_Android = "https://play.google.com/store/apps/details?id=Sample+Studio";
	public static string TorterenURLRate_Android = "https://play.google.com/store/apps/details?id=com.sample.shootergame";
	public static string TorterenURLMoreApp_IOS = "";
	public static string TorterenURLRate_IOS = "";

	public static string PrivelinURLMoreApp_Android = "https://play.google.com/store/apps/developer?id=Demo+Studio";
	public static string PrivelinURlRate_Android = "https://play.google.com/store/apps/details?id=&hl=en";
	public static string PrivelinURLMoreApp_IOS = "";
	public static string PrivelinURlRate_IOS = "";

	/// <summary>
	/// Logs the object's name and the requested state, then sets it; the result matches
	/// obj.SetActive(val). obj must not be null, because its name is read first.
	/// </summary>
	public static void ShowHideObject(GameObject obj,bool val)
	{
		Debug.Log("Object: "+obj.name+" Valaue: "+val);
		if(val)
		{
			obj.SetActive (true);
		}
		else
		{
			obj.SetActive (false);
		}
	}

	/// <summary>
	/// Loads the named scene in SceneManager's default single mode, replacing the current scene;
	/// the scene must be included in the build.
	/// </summary>
	public static void LoadSceneName(string str)
	{
		SceneManager.LoadScene (str);
	}

	public static void FadeIn(float t)
	{
	}

	public static void FadeOut(float t)
	{
	}
}
