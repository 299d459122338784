/*
 * Level intro like the other ground levels, except that enemies are present from the start but
 * held still until the objective is dismissed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class _Level4Script : MonoBehaviour {
	 
	public GameObject[] _enemy;
	public GameObject[] jStickImages;
	// Use this for initialization
	void Start () {
		StartCoroutine (ShownObjective ());
	}

	IEnumerator ShownObjective () {
		yield return new WaitForSeconds (0.1f);
		ControllerSwitch._Instance._PlayerController ();
		// Hides the gameplay UI, and the map through a zero scale on its parent, until ShownUI
		// restores them.
		ControllerSwitch._Instance._gpUI.SetActive (false);
		ControllerSwitch._Instance.map.transform.parent.transform.localScale=new Vector3(0,0,0);

		if (jStickImages [0]!= null) {
			jStickImages [0].GetComponent<Image> ().enabled = false;
		}
		if (jStickImages [1] != null) {
			jStickImages [1].GetComponent<Image> ().enabled = false;
		}

		// Clearing onStart on each splineMove keeps enemies from starting their paths during the
		// intro; ShownUI sets it back to true.
		for (int i = 0; i < _enemy.Length; i++) {
			_enemy[i].GetComponent<SWS.splineMove>().onStart=false;
		}

		yield return new WaitForSeconds (2.0f);
		GamePlayController.Instance.objectivePanel.SetActive (true);
		
		// Writes the kill count and the total enemy count to the log.
		Debug.Log("Kill Enemy=="+Constant.killEnemy);
		Debug.Log("Kill Enemy=="+Constant.TotalEnemy);

	}
	
	// Update is called once per frame
	void Update () {
	
		// Consumes the flag so that the fade, and ShownUI 0.8 seconds later, happen once per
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
		for (int i = 0; i < _enemy.Length; i++) {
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
