/*
 * Handles main menu input. Escape opens the exit panel and shows an ad. _OnButtonPress dispatches
 * on the clicked object's name to open the level panel, open a store link or quit.
 */
using UnityEngine;
using UnityEngine.UI;
public class mmManager : MonoBehaviour
{

	public GameObject exitPanel;
	public GameObject levelPanel;

	public enum developer
	{
		Galvodex,
		Torteren,
		Privelin
	};

	// Use this for initialization
	void Start ()
	{
		Time.timeScale = 1;
	}

	// Update is called once per frame
	void Update ()
	{

		if (Input.GetKeyDown (KeyCode.Escape)) {
			// The activeSelf check keeps repeated Escape presses from fading again and showing
			// another ad while the panel is open.
			if (!exitPanel.activeSelf) {
				CameraFade._instance.FadeInFadeOut ();
				exitPanel.SetActive (true);
			AdsNetwork.ShowNonIncentiveAd("chartboost");

			}
		}
	}

	public void _OnButtonPress (GameObject obj)
	{
	
		// Matching uses the exact GameObject name, so a button whose name has no case falls to
		// default and does nothing.
		switch (obj.name) {

			case "Play":
				AudioManager._Instance.buttonSound ();
				CameraFade._instance.FadeInFadeOut ();
				AdsNetwork.ShowNonIncentiveAd ("startapp");
				if (levelPanel) {
					levelPanel.SetActive (true);
				}
				this.gameObject.SetActive (false);
				break;
		case "More":
			
			AudioManager._Instance.buttonSound ();

			// The link comes from UserPreferences and stays empty until that class's Awake has set
			// it.
			Application.OpenURL (UserPreferences.moreAppsLink);
			break;
		case "Rate":
			
			AudioManager._Instance.buttonSound ();

			Application.OpenURL (UserPreferences.rateUsLink);
			break;
			case "Yes":
				Application.Quit ();
				AudioManager._Instance.buttonSound ();
				break;


			case "No":
				CameraFade._instance.FadeInFadeOut ();
				exitPanel.SetActive (false);
				AudioManager._Instance.buttonSound ();
				break;
		
			case "FreeCoins":
				AudioManager._Instance.buttonSound ();
			break;

			default:
				break;
			

		}
	}
}
