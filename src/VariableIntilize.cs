/*
 * Prepares the menu scene: it restores normal time scale and seeds default save values only for
 * missing PlayerPrefs keys, so saved progress survives. It then shows one of two menu objects.
 */
using UnityEngine;

public class VariableIntilize : MonoBehaviour {

public GameObject[] Obj;			

	// Use this for initialization
	void Start ()
	{
		Time.timeScale = 1;
		if (!PlayerPrefs.HasKey (Constant._Cash))
			PlayerPrefs.SetFloat (Constant._Cash, 500);
		
			if (!PlayerPrefs.HasKey (Constant._CurrentLevel))
			PlayerPrefs.SetInt (Constant._CurrentLevel, 1);
		
			if (!PlayerPrefs.HasKey (Constant._LevelCompleted))
			PlayerPrefs.SetInt (Constant._LevelCompleted, 1);

			if (!PlayerPrefs.HasKey (Constant._Weapon4))
			PlayerPrefs.SetInt (Constant._Weapon4, 0);
		if (!PlayerPrefs.HasKey (Constant._Weapon5))
			PlayerPrefs.SetInt (Constant._Weapon5, 0);
		
		if(!PlayerPrefs.HasKey("RateUs"))
			PlayerPrefs.SetString("RateUs","no");
				
		if(!PlayerPrefs.HasKey("tutorial"))
			PlayerPrefs.SetInt("tutorial",0);
		
		// A one-shot flag picks Obj[1] over Obj[0]. Clearing it makes the next load show Obj[0],
		// and Obj needs at least two entries.
		if (Constant.isMoveToLevelSelection) {
			Obj[0].SetActive(false);
			Obj[1].SetActive(true);
			Constant.isMoveToLevelSelection=false;
		} else {
			Obj[1].SetActive(false);
			Obj[0].SetActive(true);
		}
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
