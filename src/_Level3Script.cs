/*
 * Sets up a level on the helicopter controller. It hides the helicopter and gameplay UI, calls
 * SwitchUpWeapon on the helicopter UI controller, and shows the objective panel after half a
 * second.
 */
using UnityEngine;

public class _Level3Script : MonoBehaviour {
	 
	public GameObject[] _enemy;
	// Use this for initialization
	void Start () {
		ControllerSwitch._Instance._HelliController();
		ControllerSwitch._Instance._heliUI.SetActive(false);
		ControllerSwitch._Instance._gpUI.SetActive (false);
		ControllerSwitch._Instance._heliUI.GetComponent<SunCube.Controllers.UIGameController> ().SwitchUpWeapon ();
		ControllerSwitch._Instance.map.transform.parent.transform.localScale=new Vector3(1,1,1);
		Invoke ("ShownObjective",0.5f);

	}
	void ShownObjective () {
		GamePlayController.Instance.objectivePanel.SetActive (true);
		
	}
	// Update is called once per frame
	void Update () {
	
		// Clearing the flag first makes the fade and the delayed ShownUI run once each time it is
		// set.
		if (Constant.ObjectiveShownComplte) {
			Constant.ObjectiveShownComplte = false;
			
			CameraFade._instance.FadeInFadeOut();
			Invoke ("ShownUI", 0.8f);
			
		}

	}

	/// <summary>
	/// Unlike the ground levels, the map is already at full scale from Start here.
	/// </summary>
	void ShownUI(){
		ControllerSwitch._Instance._heliUI.SetActive (true);
		ControllerSwitch._Instance._gpUI.SetActive (true);
		ControllerSwitch._Instance.map.transform.parent.transform.localScale=new Vector3(1,1,1);
	}
}
