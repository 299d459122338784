/*
 * Drives the level-select screen: Start unlocks buttons for the saved count of completed levels
 * and loads the next build-index scene in the background with activation held back. OnClickLevel
 * saves a chosen unlocked level and enables the next button. NextButton then fills a progress bar
 * in 10 percent steps once a second and releases the preloaded scene at 60 percent.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour
{
	public GameObject mainPanel;
	public GameObject loading;
	public GameObject[] level;
    public GameObject[] lockImg;
	public GameObject[] replaceImage;
	public GameObject _next;
    public Image bar;
    private float perx;
	private int unLockCount;
	private int temVal = 1;
	AsyncOperation async;
	void Awake()
	{

	}
	IEnumerator Start()
	{ 
		Time.timeScale = 1;
		unLockCount = PlayerPrefs.GetInt (Constant._LevelCompleted);
        loading.SetActive(false);
		// _LevelCompleted counts unlocked levels, so lockImg and replaceImage need at least that
		// many entries; a value of 3 clears the first three locks.
		for (int i = 0; i < unLockCount; i++) {
			lockImg[i].SetActive(false);
			replaceImage[i].SetActive(false);
		}
		_next.SetActive (true);
		async = SceneManager.LoadSceneAsync(SceneManager.GetActiveScene().buildIndex + 1);
		async.allowSceneActivation = false;
		yield return async;
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	void LevelDisable()
	{
	}
	public void OnClickLevel(int val)
	{
		for (int i = 0; i < level.Length; i++) {
			replaceImage[i].SetActive(false);
		}
		// Levels are numbered from 1, so level val maps to index val - 1.
		if (val <= unLockCount) {
			temVal = val;
			AudioManager._Instance.buttonSound1();
			PlayerPrefs.SetInt(Constant._CurrentLevel,val);
			replaceImage[temVal-1].SetActive(true);
			_next.GetComponent<Button>().interactable=true;
		} 
		else
		{
			_next.GetComponent<Button>().interactable=false;
		}
	}
	public void NextButton()
	{
		AudioManager._Instance.buttonSound();	
        AdsNetwork.ShowNonIncentiveAd("admob");
		CameraFade._instance.FadeInFadeOut ();
		loading.SetActive (true);
        StartCoroutine("load");
	}
	public void BackButton()
	{
		AudioManager._Instance.buttonSound();	
		CameraFade._instance.FadeInFadeOut ();
		mainPanel.SetActive (true);
		gameObject.SetActive (false);
	}
	void loadScene ()
    {
        load();
    }
    void load()
    {
        InvokeRepeating("ProgressBarCount", 0, 1f);

    }
    public void ActivateScene()
    {
        async.allowSceneActivation = true;
    }
	/// <summary>
	/// Steps of exactly 10 keep the float comparisons exact: the sixth call reaches 60 and allows
	/// activation, the tenth reaches 100 and stops the repeat, and the bar shows 0.1 up to 1.0.
	/// </summary>
	void ProgressBarCount()
    {
        perx = perx + 10f;
        if (perx == 60f)
        {
            ActivateScene();
           
        }
        else if (perx == 100f)
        {
            CancelInvoke("ProgressBarCount");
           
        }
        bar.GetComponent<Image>().fillAmount = perx / 100f;
    }
}
