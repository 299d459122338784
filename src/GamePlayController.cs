/*
 * Runs one level's session: Awake resets the shared Constant flags and loads the level's time
 * limit and enemy count, and Update counts that time down into lblTime and ends the level.
 * Reaching the kill count starts OnRateShown, which fades out and then shows RateDialog or calls
 * OnComplete; running out of time calls OnFail. OnComplete saves the next unlocked level to
 * PlayerPrefs, and the button handlers leave through scenes 0 and 1. The static Instance lets
 * other scripts reach the panels and these methods.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;

public class GamePlayController : MonoBehaviour
{
	public GameObject pausePanel;
	public GameObject gFailPanel;
	public GameObject gCompletePanel;
	public GameObject RateDialog;
	public GameObject objectivePanel;
	public GameObject loading;
	public GameObject _next;
	public GameObject[] UIObj;
	public GameObject[] UIImage;
	public GameObject HelicoterObj;
	public GameObject userGuidPanel;

	private int levelCount;
	private string levelName;

	private float Minuts;
	private float Hours;
	private float Secont;
	private bool isGameFail;

	private bool isAdDisplay;

	private int Clevel;

	private int Slevel;

	private int tempLevelNo = 1;

	private int tEnemy;
	private int kEnemy;
	string st = string.Empty;
	public Text lblTime;
	private float totalTime;
	public static GamePlayController Instance;
	
	void Awake()
	{
		if (Instance == null)
		{
			Instance=this;
		}
		// Constant flags are static and outlive the scene, so they are reset before any Update
		// reads them; otherwise a level loaded after a won or failed one would begin already over.
		Time.timeScale = 1;
		Constant.killEnemy = 0;
		Constant.isLevelFail = false;
		Constant.gamepause = false;
		Constant.isGameComplete = false;
		Constant.isGameOver = false;
		Constant.isLevelUp = false;
		Constant.isTimeUp = false;
		Constant.isBombDisplay = false;
		Constant.isAdDisplayOnRestart = false;
		Constant.isAdDisplayOnMainMenu = false;
		Constant.isTimeStart = true;
		Constant.isMoveToLevelSelection = false;
		Constant.ObjectiveShownComplte = false;
		// Both arrays are indexed by level number minus one, so the saved level must be 1 or more
		// and within the arrays: level 3 reads timeArr[2] and enemyArr[2].
		Constant.CurrentLevelNo = PlayerPrefs.GetInt(Constant._CurrentLevel);
		tempLevelNo = Constant.CurrentLevelNo;
		totalTime = Constant.timeArr [tempLevelNo - 1];
		Constant.TotalEnemy = Constant.enemyArr [tempLevelNo - 1];
		Debug.Log ("Total Enemy==="+Constant.TotalEnemy);
		Debug.Log ("Killed Enemy==="+Constant.killEnemy);
		// Level 10 gets no next button; OnComplete likewise unlocks no level past 10.
		if (tempLevelNo == 10)
		{
			_next.SetActive(false);
		}
		for(int i=0;i<UIObj.Length;i++)
		{
			UIObj[i].SetActive(false);
		}
		for(int i=0;i<UIImage.Length;i++)
		{
			UIImage[i].GetComponent<Image>().enabled=false;
		}
		loading.SetActive(true);
		userGuidPanel.SetActive (false);
		Invoke("hideLoading",0.2f);
	}
	void hideLoading()
	{
		loading.SetActive(false);
	}
	public void OKButton()
	{
		if (AudioManager._Instance != null)
		{
			AudioManager._Instance.buttonSound();	
		}
		objectivePanel.SetActive(false);
		// Level scripts poll this flag in Update and clear it, which is how they learn the
		// objective was acknowledged.
		Constant.ObjectiveShownComplte = true;
	}
	void ShowMainPanel()
	{
		Constant.isTimeStart = true;
		objectivePanel.SetActive(false);
		CameraFade._instance.FadeInFadeOut();
		AudioManager._Instance.PlayBgMusic();
	}
	public void ObjecticeShown()
	{
		objectivePanel.SetActive(true);
	}
	// Update is called once per frame
	void Update ()
	{
		// isGameOver makes sure OnRateShown is started only once per level; the timer stops so a won
		// level cannot fail.
		if (Constant.TotalEnemy == Constant.killEnemy && !Constant.isGameOver) 
		{
			Constant.isGameOver=true;
			Constant.isTimeStart=false;
			StartCoroutine(OnRateShown());
		}
		if(Constant.isTimeStart==true)
		{
		totalTime -= Time.deltaTime;
		// The cast truncates toward zero, so secondsLeft becomes 0 once less than one second
		// remains, and OnFail fires then.
		int secondsLeft = (int)totalTime;
		this.CalculateTime();
		// There is no zero padding: with 125.7 seconds left, Minuts is 2.095 and Secont is 5.7,
		// shown as 2:5.
		this.st = string.Empty;
		this.st += (int)Minuts;
		this.st += ":";
		this.st += (int)this.Secont;
		if (lblTime) {
			this.lblTime.text = this.st;
		}
		// isTimeUp stays false within this class, so OnFail can run on several frames while
		// secondsLeft is 0; its isLevelFail check limits the time freeze and ad to the first call.
		if (secondsLeft == 0 && !Constant.isTimeUp) {
			OnFail ();
		}
		}
	}
	public void OnRestart()
	{
		if (AudioManager._Instance != null)
		{
			AudioManager._Instance.adSource[0].volume=1;
			AudioManager._Instance.buttonSound();	
		}
		pausePanel.SetActive(false);
		// OnPause sets this flag, so an ad shows only on a restart from the pause panel; clearing
		// both flags stops MainMenu from showing another.
		if(Constant.isAdDisplayOnRestart == true)
		{
			Constant.isAdDisplayOnRestart = false;
			Constant.isAdDisplayOnMainMenu = false;
			AdsNetwork.ShowNonIncentiveAd("chartboost");
		}
		loading.SetActive(true);
		Application.LoadLevel(1);
	}
	public void OnResume()
	{
		Time.timeScale = 1;
		if (AudioManager._Instance != null)
		{
			AudioManager._Instance.adSource[1].volume=1;
			AudioManager._Instance.buttonSound();	
		}
		
		if(HelicoterObj)
		{
			HelicoterObj.SetActive(true);
		}
		pausePanel.SetActive(false);
	}
	/// <summary>
	/// Arms both ad flags for a following OnRestart or MainMenu, then slows time and hides the
	/// helicopter object; OnResume reverses the time, audio and helicopter steps.
	/// </summary>
	public void OnPause()
	{
		if (AudioManager._Instance != null)
		{
			AudioManager._Instance.buttonSound();
			AudioManager._Instance.adSource[1].volume=0;
		}
		pausePanel.SetActive(true);
		Constant.isAdDisplayOnMainMenu = true;
		Constant.isAdDisplayOnRestart = true;
		AdsNetwork.ShowNonIncentiveAd("startapp");
		SetTimeScale();
		if(HelicoterObj)
		{
			HelicoterObj.SetActive(false);
		}
	}
	public void MainMenu()
	{
		if (AudioManager._Instance != null)
		{
			AudioManager._Instance.adSource[1].volume=1;
			AudioManager._Instance.buttonSound();	
		}
		if(Constant.isAdDisplayOnMainMenu == true)
		{
			Constant.isAdDisplayOnMainMenu = false;
			Constant.isAdDisplayOnRestart = false;
			AdsNetwork.ShowNonIncentiveAd("unity");
		}
		loading.SetActive(true);
		Application.LoadLevel(0);
	}
	public IEnumerator OnRateShown()
	{
		Debug.Log("Call me...");
		// These waits use scaled time: 1.2, 2.0 and 1.0 seconds at timeScale 1 pass before the
		// outcome is chosen.
		yield return new WaitForSeconds(1.2f);
		ControllerSwitch._Instance._heliUI.SetActive(false);
		yield return new WaitForSeconds(2.0f);
		iTween.CameraFadeAdd();
		iTween.CameraFadeTo(1,1);
		yield return new WaitForSeconds(1.0f);
            if(HelicoterObj)
        {
			HelicoterObj.SetActive(false);
        }
		Constant.RateUsCount++;
		// Until RateUs is saved as yes, every win shows RateDialog, whose buttons then call
		// OnComplete.
		if(PlayerPrefs.GetString("RateUs")!="yes")
			{
				RateDialog.SetActive(true);
				Constant.RateUsCount = 0;	
			}
			else
			{
				// OnComplete's isGameComplete check keeps the sound and ad to the first of these
				// two calls; the second repeats only the panel and PlayerPrefs steps.
				OnComplete();
				Invoke("OnComplete",0.2f);
			}
		
	}
	public void OnComplete()
	{
		if(!Constant.isGameComplete){
			Constant.isGameComplete = true;
			AudioManager._Instance.levelCompleteSound();

            AdsNetwork.ShowNonIncentiveAd("unity");
		}
		SetTimeScale();
		gCompletePanel.SetActive(true);
		// _CurrentLevel holds the level being played and _LevelCompleted the highest unlocked;
		// finishing the highest one unlocks the next, up to 10. Playing 4 with 4 unlocked saves 5,
		// while replaying 2 with 5 unlocked just writes 2 back.
		Slevel = PlayerPrefs.GetInt(Constant._CurrentLevel);
		Clevel = PlayerPrefs.GetInt(Constant._LevelCompleted);
		if (Clevel == Slevel) {
			if (Clevel <= 9) {
				Clevel = Clevel + 1;
				PlayerPrefs.SetInt (Constant._LevelCompleted, Clevel);
			} else {
				
			}
		} else {
			PlayerPrefs.SetInt(Constant._CurrentLevel,Slevel);
		}

	}
	public void OnFail()
	{
		
		if(!Constant.isLevelFail)
		{
			Constant.isLevelFail = true;
            // A zero-delay Invoke schedules SetTimeScale instead of calling it inline.
            Invoke("SetTimeScale",0.0f);
            AdsNetwork.ShowNonIncentiveAd("unity");
		}

		gFailPanel.SetActive(true);
		if(HelicoterObj)
		{
			HelicoterObj.SetActive(false);
		}
	}
	public void NextLevel()
	{
		// Saves the following level as the one to play, e.g. 4 after level 3, and restores
		// timeScale because SetTimeScale left it near zero.
		Slevel = tempLevelNo+1;
		PlayerPrefs.SetInt(Constant._CurrentLevel,Slevel);
		Debug.Log ("The Selected Value is=="+Slevel);
		loading.SetActive(true);
		Constant.isMoveToLevelSelection = true;
        Time.timeScale = 1;
		Application.LoadLevel(0);
	}
    IEnumerator OnLoadLevel(int val)
    {
        Time.timeScale = 1;
        yield return new WaitForSeconds(1.0f);
        SceneManager.LoadScene(val);
    }
	void CalculateTime()
	{
		this.Minuts = totalTime/60;
		this.Hours = Minuts/60;
		this.Secont = totalTime % 60;
	}
	void SetTimeScale()
	{
       // Time is slowed to 0.0009, not stopped, so scaled waits and Invoke timers still advance,
       // very slowly; the object named As, if found, is muted.
       Time.timeScale = 0.0009f;
        if(GameObject.Find("As"))
        {
            GameObject.Find("As").GetComponent<AudioSource>().volume = 0.000f;
        }
	}
	/// <summary>
	/// Uses the last state the Animation enumerates, starting it at its end with speed -1 so it
	/// plays backwards; FarwordAnimateObject activates the object and plays the same state forward.
	/// </summary>
	void ReverseAnimateObject(GameObject obj)
	{
		Animation anim = obj.GetComponent<Animation>();
		string  str =  string.Empty;
		foreach (AnimationState ani in anim)
		{
			str=ani.name;
			
		}
		
		anim[str].speed =-1;
		anim[str].time = anim[str].length;
		anim.Play (str);
	}
	void FarwordAnimateObject(GameObject obj)
	{
		obj.SetActive (true);
		Animation anim = obj.GetComponent<Animation>();
		string  str =  string.Empty;
		foreach (AnimationState ani in anim)
		{
			str=ani.name;
			
		}
		anim[str].speed = 1;
		anim.Play (str);
	}
}
