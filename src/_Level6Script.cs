/*
 * Level intro for the player controller with no enemy handling. It hides the gameplay UI, map and
 * joystick images and shows the objective panel after about two seconds. It restores the UI once
 * Constant.ObjectiveShownComplte is set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class _Level6Script : MonoBehaviour {
	 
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
		ControllerSwitch._Instance.map.transform.parent.transform.localScale=new Vector3(0,0,0);

		// The null checks let either joystick slot be left empty, but the array itself must have
		// two entries.
		if (jStickImages [0]!= null) {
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
	
		// Resetting the flag makes the fade and the delayed ShownUI fire once per setting.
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

		if (jStickImages [0]!= null) {
			jStickImages [0].GetComponent<Image> ().enabled = true;
		}
		if (jStickImages [1] != null) {
			jStickImages [1].GetComponent<Image> ().enabled = true;
		}
	}
}
