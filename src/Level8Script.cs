/*
 * Sets up a level that starts in the helicopter: Start switches controllers, hides the helicopter
 * and gameplay UI, and shows the objective panel after 2 seconds. Once OKButton sets
 * ObjectiveShownComplte, Update clears it, fades, and brings the UI back 0.8 seconds later.
 */
using UnityEngine;
public class Level8Script : MonoBehaviour
{

	public GameObject[] _enemy;

	void Start ()
	{
		ControllerSwitch._Instance._HelliController ();
		ControllerSwitch._Instance._heliUI.SetActive (false);
		ControllerSwitch._Instance._gpUI.SetActive (false);
		ControllerSwitch._Instance.map.transform.parent.transform.localScale = new Vector3 (1, 1, 1);
		Invoke ("ShownObjective", 2f);
	}

	void ShownObjective ()
	{
		GamePlayController.Instance.objectivePanel.SetActive (true);
	}

	void Update ()
	{
		if (Constant.ObjectiveShownComplte == true) {
			Constant.ObjectiveShownComplte = false;
			CameraFade._instance.FadeInFadeOut ();
			Invoke ("ShownUI", 0.8f);
		}
	}

	void ShownUI ()
	{
		ControllerSwitch._Instance._heliUI.SetActive (true);
		ControllerSwitch._Instance._gpUI.SetActive (true);
		ControllerSwitch._Instance.map.transform.parent.transform.localScale = new Vector3 (1, 1, 1);
	}
}
