/*
 * Drives a helicopter selection screen where the first helicopter is free and the other two unlock
 * through a rewarded ad. Unlock state lives in the PlayerPrefs keys _h1 to _h3, and the current
 * choice is kept in _Helliopter and mirrored to Constant.helicopterIndex. BuyHelli1 or BuyHelli2
 * sets a static flag and shows the ad. When AdsNetwork raises its reward event,
 * GetHelicopterReward reads that flag, saves the unlock and reselects the helicopter through
 * OnClickWeapon.
 */
using UnityEngine;
using UnityEngine.UI;
public class WeaponManager : MonoBehaviour {
	 
	public GameObject[] Weapon;
	public GameObject[] lockButton;
	public Text[] cashtxt;
	public Text[] infoTxt;
	public Button[] buy;

	public GameObject nextbutton;
	public GameObject levelPanel;
	public GameObject mainPanel;
	float[] Wprice = { 0, 5000, 20000, 35000, 42000 };
		private int tempVal;
	void OnEnable ()
	{

		// The handler is added here and removed in OnDisable, so it receives rewards only while
		// the screen is active. Leaving through Next or Back deactivates the screen and detaches
		// it.
		AdsNetwork.IncentiveAdReward += GetHelicopterReward;
		// These defaults apply on first launch only: helicopter 1 is unlocked and selected, and
		// helicopters 2 and 3 are locked.
		if (!PlayerPrefs.HasKey (Constant._h1))
			PlayerPrefs.SetInt (Constant._h1, 1);
		if (!PlayerPrefs.HasKey (Constant._h2))
			PlayerPrefs.SetInt (Constant._h2, 0);
		if (!PlayerPrefs.HasKey (Constant._h3))
			PlayerPrefs.SetInt (Constant._h3, 0);
		
		if (!PlayerPrefs.HasKey (Constant._Helliopter))
			PlayerPrefs.SetInt (Constant._Helliopter,1);

	
		Time.timeScale = 1;
		// Both flags start false, so a reward that arrives before any buy button is pressed
		// unlocks nothing.
		Constant._isHeli1Unlock = false;
		Constant._isHeli2Unlock = false;

		for (int i = 0; i < Weapon.Length; i++)
		{
			lockButton[i].SetActive(false);

			buy[i].gameObject.SetActive(false);
		}
	
	
		// Redraws the screen for the saved choice. lockButton and buy need at least as many
		// entries as Weapon.
		OnClickWeapon(PlayerPrefs.GetInt(Constant._Helliopter));
	}

	void OnDisable(){
		AdsNetwork.IncentiveAdReward -= GetHelicopterReward;
	}

	/// <summary>
	/// The buy methods set only one flag at a time, so at most one helicopter unlocks per reward.
	/// </summary>
	void GetHelicopterReward(){
		if (Constant._isHeli1Unlock) {
			PlayerPrefs.SetInt(Constant._h2,1);
			OnClickWeapon(2);
		}
		else if(Constant._isHeli2Unlock){
			PlayerPrefs.SetInt(Constant._h3,1);
			OnClickWeapon(3);
		}
	}

	public void NextButton()
	{
		AudioManager._Instance.buttonSound ();
		CameraFade._instance.FadeInFadeOut ();
		levelPanel.SetActive (true);
		this.gameObject.SetActive (false);
	}

	public void BackButton()
	{
		AudioManager._Instance.buttonSound ();
		CameraFade._instance.FadeInFadeOut ();
		mainPanel.SetActive (true);
		this.gameObject.SetActive (false);
	}

	/// <summary>
	/// The flag is set before the ad starts because GetHelicopterReward reads it when the reward
	/// event fires.
	/// </summary>
	public void BuyHelli1()
	{
		AudioManager._Instance.buttonSound1 ();
		Constant._isHeli1Unlock = true;
		Constant._isHeli2Unlock = false;
		AdsNetwork.ShowIncentiveAd("unity");
	}

	/// <summary>
	/// Sets the flags the other way round from BuyHelli1 before the ad, so the reward unlocks
	/// helicopter 3.
	/// </summary>
	public void BuyHelli2()
	{
		AudioManager._Instance.buttonSound1 ();
		Constant._isHeli1Unlock = false;
		Constant._isHeli2Unlock = true;
		AdsNetwork.ShowIncentiveAd("unity");
	}

	/// <summary>
	/// Hides every model, lock and buy button, then shows Weapon[index - 1]. If that helicopter is
	/// unlocked it is saved as the selection; otherwise its lock and buy controls appear and Next
	/// is disabled. For example, index 2 with _h2 at 0 shows Weapon[1], lockButton[1] and buy[1].
	/// An index outside 1 to 3 leaves everything hidden.
	/// </summary>
	public void OnClickWeapon(int index)
	{
		for (int i = 0; i < Weapon.Length; i++)
		{
			Weapon[i].SetActive(false);
			lockButton[i].SetActive(false);
			nextbutton.SetActive(true);
			buy[i].gameObject.SetActive(false);
		}
		AudioManager._Instance.buttonSound1 ();
		switch (index)
		{

		case 1:
		
				Weapon[index - 1].SetActive(true);
				nextbutton.GetComponent<Button>().interactable=true;
			
				if (PlayerPrefs.GetInt(Constant._h1)==1)
				{
						PlayerPrefs.SetInt (Constant._Helliopter,1);
						Constant.helicopterIndex = PlayerPrefs.GetInt (Constant._Helliopter);
						lockButton[index - 1].SetActive(false);
				

				}
				else
				{
					nextbutton.GetComponent<Button>().interactable=false;
				 }
			break;
		case 2:
		
				Weapon[index - 1].SetActive(true);

				if (PlayerPrefs.GetInt(Constant._h2)==1)
				{
						PlayerPrefs.SetInt (Constant._Helliopter,2);
						Constant.helicopterIndex = PlayerPrefs.GetInt (Constant._Helliopter);
						lockButton[index - 1].SetActive(false);
						buy[index - 1].gameObject.SetActive(false);
						nextbutton.GetComponent<Button>().interactable=true;
				}
				else
				{
					lockButton[index - 1].SetActive(true);
					buy[index - 1].gameObject.SetActive(true);
					nextbutton.GetComponent<Button>().interactable=false;
			
				}
			break;
		case 3:
		
			Weapon[index - 1].SetActive(true);

				if (PlayerPrefs.GetInt(Constant._h3)==1)
				{
						PlayerPrefs.SetInt (Constant._Helliopter,3);
						Constant.helicopterIndex = PlayerPrefs.GetInt (Constant._Helliopter);
						lockButton[index - 1].SetActive(false);
						buy[index - 1].gameObject.SetActive(false);
						nextbutton.GetComponent<Button>().interactable=true;
				}
				else
				{
					lockButton[index - 1].SetActive(true);
					buy[index - 1].gameObject.SetActive(true);
						nextbutton.GetComponent<Button>().interactable=false;
												
				}
			break;
			
		}
	}
}
