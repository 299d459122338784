/*
 * Runs a level intro on the player controller. It hides the gameplay UI, map and joystick images,
 * then shows the objective panel. Once Constant.ObjectiveShownComplte is set, it fades, restores
 * the UI and starts the enemies.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class _Level1Script : MonoBehaviour {
	 
	public GameObject[] _enemy;
	public GameObject[] jStickImages;
	// Use this for initialization
	void Start () {
		StartCoroutine (ShownObjective ());
	}

	IEnumerator ShownObjective () {
		yield return new WaitForSeconds (0.1f);
		ControllerSwitch._Instance._PlayerController ();
		ControllerSwitch._Instance._gpUI.SetActive (false);
		// Scaling the map's parent to zero hides it while keeping it active; ShownUI scales it
		// back to one.
		ControllerSwitch._Instance.map.transform.parent.transform.localScale=new Vector3(0,0,0);

		if (jStickImages [0] != null) {
			jStickImages [0].GetComponent<Image> ().enabled = false;
		}
		if (jStickImages [1] != null) {
			jStickImages [1].GetComponent<Image> ().enabled = false;
		}


		yield return new WaitForSeconds (2.0f);
		GamePlayController.Instance.objectivePanel.SetActive (true);

	}
	
	// Update is called once per frame
	void Update () {
	
		// The flag is cleared at once so the fade and the delayed ShownUI run only once per
		// setting.
		if (Constant.ObjectiveShownComplte) {
			Constant.ObjectiveShownComplte = false;

			CameraFade._instance.FadeInFadeOut();
			Invoke ("ShownUI", 0.8f);

		}

	}

	void ShownUI(){
		ControllerSwitch._Instance._playerUI1.SetActive (true);
		ControllerSwitch._Instance._gpUI.SetActive (true);
		ControllerSwitch._Instance.map.transform.parent.transform.localScale=new Vector3(1,1,1);
		// Enemies are activated, and their spline movement started, only after the objective flag
		// has been set.
		for (int i = 0; i < _enemy.Length; i++) {
			_enemy[i].SetActive (true);
			_enemy[i].GetComponent<SWS.splineMove>().onStart=true;
		}

		if (jStickImages [0]!= null) {
			jStickImages [0].GetComponent<Image> ().enabled = true;
		}
		if (jStickImages [1] != null) {
			jStickImages [1].GetComponent<Image> ().enabled = true;
		}
	}
}
