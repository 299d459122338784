/*
 * Activates only the current level's object and puts the ship at that level's spawn point.
 * CurrentLevelNo is 1-based, so level 3 uses level[2] and sp[2].
 */
using UnityEngine;

public class _LevelActvation : MonoBehaviour {
	 
	public GameObject[] level;
	public GameObject[] sp;
	// Use this for initialization
	void Start () {
		for (int i = 0; i < level.Length; i++) {
			level[i].SetActive(false);		
		}
		level[Constant.CurrentLevelNo-1].SetActive(true);
		ControllerSwitch._Instance._ship.transform.position=sp [Constant.CurrentLevelNo - 1].transform.position;
		ControllerSwitch._Instance._ship.transform.rotation=sp [Constant.CurrentLevelNo - 1].transform.rotation;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
