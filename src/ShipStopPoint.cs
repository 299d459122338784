/*
 * Ends a ship leg of a level: when an object tagged Ship enters the trigger, the ship is frozen,
 * the camera fades out, and ShowObjective switches to the controller the current level uses and
 * opens the objective panel. The enemies' minimap markers are hidden 0.2 seconds after Start and
 * stay hidden until Update sees ObjectiveShownComplte, when it shows them and the level's UI.
 */
using UnityEngine;
using System.Collections;
public class ShipStopPoint : MonoBehaviour
{
	public GameObject teleport;
	public GameObject[] enemy;

	void Start()
	{
		ControllerSwitch._Instance._ShipController ();
		Invoke("hideEnemy",0.2f);
	}
	void hideEnemy()
	{
		for (int i = 0; i < enemy.Length; i++) {
			enemy[i].GetComponent<bl_MiniMapItem>().HideItem();
		}

	}
	void OnTriggerEnter (Collider col)
	{
		Debug.Log ("Name=" + col.gameObject.name);
		if (col.gameObject.tag == "Ship") {
			Debug.Log ("Name=" + col.gameObject.name);
			// Controls and physics are switched off on the first Ship-tagged object found by tag,
			// not necessarily col.
			if (GameObject.FindGameObjectWithTag ("Ship")) {
				GameObject.FindGameObjectWithTag ("Ship").GetComponent<RCC_CarControllerV3> ().canControl = false;
				GameObject.FindGameObjectWithTag ("Ship").GetComponent<Rigidbody> ().isKinematic = true;
				iTween.CameraFadeAdd();
				iTween.CameraFadeTo(1,2);
				if(teleport)
				{
					teleport.transform.GetChild(0).gameObject.SetActive(false);
					teleport.gameObject.GetComponentInChildren<bl_MiniMapItem>().HideItem();
				}
				StartCoroutine(ShowObjective ());
			
			}
		}
	}
	IEnumerator ShowObjective ()
	{
		yield return new WaitForSeconds (1.8f);
		iTween.CameraFadeDestroy();
		// Only levels 2, 5 and 9 change controller here; level 2 goes to the helicopter with its
		// UI hidden until Update shows it.
		if (Constant.CurrentLevelNo == 2) {
			ControllerSwitch._Instance._HelliController ();
			ControllerSwitch._Instance._heliUI.SetActive(false);
		}
		else if(Constant.CurrentLevelNo == 5 || Constant.CurrentLevelNo == 9)
		{
			ControllerSwitch._Instance._PlayerController ();
		}
		yield return new WaitForSeconds(2.2f);
		GamePlayController.Instance.objectivePanel.SetActive(true);
		
	}
	void Update()
	{
		if(Constant.ObjectiveShownComplte == true)	
		{
			Constant.ObjectiveShownComplte = false;
			for (int i = 0; i < enemy.Length; i++) {
				enemy[i].GetComponent<bl_MiniMapItem>().ShowItem();
			}
			if (Constant.CurrentLevelNo == 2) {
				ControllerSwitch._Instance._heliUI.SetActive(true);
			}
			else if(Constant.CurrentLevelNo == 5 || Constant.CurrentLevelNo == 9)
			{
				ControllerSwitch._Instance._playerUI1.SetActive(true);
			}
		}
	}
	
	
	
}
