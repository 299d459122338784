/*
 * Switches control among three modes, on foot, ship and helicopter, by toggling the matching
 * objects, cameras and UI, starting a screen fade and retargeting the minimap. Awake registers the
 * singleton, activates the saved helicopter and locks ship input. The helicopter mode is entered
 * through the door button; it shuts off the other two modes, shows a user guide once, and two
 * seconds later cycles the weapons on certain levels.
 */
using UnityEngine;
using SunCube.Controllers;
using UnityEngine.UI;

public class ControllerSwitch : MonoBehaviour
{
	[Header ("Player Setting.....")]
	public GameObject _player;
	public GameObject _playerCamera;
	public GameObject _playerUI1;
	
	public GameObject _playerSP;

	[Header ("Helicopter Setting.....")]
	public GameObject _helicopter;
	public GameObject _heliCamera;
	public GameObject _heliUI;
	public GameObject _heliController;
	public GameObject _heliRedard;

	[Header ("Ship Setting.....")]
	public GameObject _ship;
	public GameObject _shipUI;
	public GameObject _shipCamera;
	public GameObject [] _shipWaterPatrical;

	[Header ("GamePlay UI.....")]
	public GameObject _gpUI;

	[Header ("Temp Object Setting.....")]
	public GameObject _tempObject;
	public GameObject [] _tempObjectArr;

	[Header ("Extra Setting.....")]
	public GameObject _door;
	public GameObject _teleporterObj;
	public GameObject map;
	public GameObject _arrow;

	public static ControllerSwitch _Instance;
	// Use this for initialization
	void Awake () 
	{
		if(_Instance==null)
		{
			_Instance=this;
		}
		_showTempObject ();
		// Ship input stays off until _ShipController turns it on.
		_ship.GetComponent<RCC_CarControllerV3>().canControl = false;
	}
	public void _showTempObject()
	{
		_tempObjectArr [0].SetActive (false);
		_tempObjectArr [1].SetActive (false);
		_tempObjectArr [2].SetActive (false);
	
		// The saved value must be 1, 2 or 3: 2 activates _tempObjectArr[1] and makes it
		// _helicopter. All three are hidden first, so only one stays active.
		int helicopterNumber= PlayerPrefs.GetInt (Constant._Helliopter);
		_tempObjectArr [(helicopterNumber - 1)].SetActive (true);
		_helicopter = _tempObjectArr [(helicopterNumber-1)];
		
	}

	public void GetMapTarget(GameObject Ob)
	{
		// map must carry a bl_MiniMap component.
		map.GetComponent<bl_MiniMap> ().m_Target = Ob;
	}
	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag.Equals ("PlayerCaptan")) {
			if(_door)
			{
				_door.gameObject.SetActive (true);
			}
		}
	}
	private void OnTriggerExit(Collider col)
	{
		if (col.gameObject.tag.Equals ("PlayerCaptan")) {
			if(_door)
			{
				_door.gameObject.SetActive (false);
			}
		}
	}
	public void OnDoorButtonClick()
	{
		_HelliController ();
	}

	public void _ShipController()
	{
		CameraFade._instance.FadeInFadeOut ();
		_ship.GetComponent<RCC_CarControllerV3>().canControl = true;
		// _PlayerController makes the ship kinematic again, which freezes it in place when the
		// player leaves.
		_ship.GetComponent<Rigidbody>().isKinematic=false;
		_ship.SetActive (true);
		_shipCamera.SetActive (true);
		_shipUI.SetActive (true);
		_player.SetActive (false);
		_playerCamera.SetActive (false);
		_playerUI1.SetActive (false);
		_tempObject.SetActive (false);
		GetMapTarget (_ship);
	}
	public void _PlayerController()
	{
		CameraFade._instance.FadeInFadeOut ();
		_ship.GetComponent<Rigidbody>().isKinematic=true;
		// The player is moved to the _playerSP spawn point before it is reactivated.
		_player.transform.position=_playerSP.transform.position;
		_player.transform.rotation=_playerSP.transform.rotation;
		_player.SetActive (true);
		_playerCamera.SetActive (true);
		_playerUI1.SetActive (true);
		_teleporterObj.SetActive (true);
		_tempObject.SetActive (true);
		_shipCamera.SetActive (false);
		_shipUI.SetActive (false);
		GetMapTarget (_player);

	}
	public void _HelliController()
	{
		CameraFade._instance.FadeInFadeOut ();
		// The minimap item is hidden while the teleporter is still active; the teleporter itself
		// is turned off further down.
		_teleporterObj.GetComponent<bl_MiniMapItem> ().HideItem ();
		if (_door)
		{
			_door.SetActive (false);
		}
		_player.SetActive (false);
		_playerCamera.SetActive (false);
		_playerUI1.SetActive (false);
		_ship.GetComponent<RCC_CarControllerV3>().canControl = false;
		_shipCamera.SetActive (false);
		_shipUI.SetActive (false);
		_heliUI.SetActive (true);
		_heliCamera.SetActive (true);

		_heliRedard.SetActive (true);
		_heliController.SetActive (true);
		// ChangeWeapon is invoked by name, so renaming that method stops the weapon switch without
		// any error.
		Invoke ("ChangeWeapon",2);
		if(_tempObject)
		{
			_tempObject.SetActive(false);
		}
		if (_arrow != null) {
			_arrow.SetActive (false);
		}
		if(_teleporterObj)
		{
			_teleporterObj.SetActive (false);
		}



		// The _userGuide PlayerPrefs flag makes the guide appear only on the first helicopter
		// entry.
		if (GamePlayController.Instance.userGuidPanel && PlayerPrefs.GetInt("_userGuide",0)==0)
		{
			GamePlayController.Instance.userGuidPanel.SetActive (true);
			PlayerPrefs.SetInt ("_userGuide", 1);
		}

	}

	public void _OnCancleGuide()
	{
		GamePlayController.Instance.userGuidPanel.SetActive (false);
	}

	private void ChangeWeapon()
	{
		// Levels 1, 4, 6, 7, 8, 9 and 10 each advance the weapon three times, and a level such as
		// 5 keeps it. _heliUI must carry UIGameController.
		if (Constant.CurrentLevelNo == 4 || Constant.CurrentLevelNo == 1)
        {
			for(int i=0;i<3;i++)
			{
				_Instance._heliUI.GetComponent<SunCube.Controllers.UIGameController>().SwitchUpWeapon();
			}
			

        }
        else if(Constant.CurrentLevelNo == 6 || Constant.CurrentLevelNo == 7 || Constant.CurrentLevelNo ==10)
		{
			for (int i = 0; i < 3; i++)
			{
				_Instance._heliUI.GetComponent<SunCube.Controllers.UIGameController>().SwitchUpWeapon();
			}


			
		}
        else if (Constant.CurrentLevelNo == 8 || Constant.CurrentLevelNo ==9)
        {
			for (int i = 0; i < 3; i++)
			{
				_Instance._heliUI.GetComponent<SunCube.Controllers.UIGameController>().SwitchUpWeapon();
			}

			
		}


    }
}
