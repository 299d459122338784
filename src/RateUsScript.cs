/*
 * Handles the rate dialog's three buttons; each ends by calling GamePlayController's OnComplete
 * and hiding the dialog. Rate and Never store RateUs as yes, which stops OnRateShown from showing
 * the dialog again; Later leaves it unset.
 */
using UnityEngine;

public class RateUsScript : MonoBehaviour
{
		
		// Use this for initialization
		void Start ()
		{
		
		}
		
		public void Later ()
		{
				GamePlayController.Instance.OnComplete ();
                AudioManager._Instance.buttonSound();
				gameObject.SetActive (false);
		}
		

		public void Rate ()
		{
				PlayerPrefs.SetString ("RateUs", "yes");
				Application.OpenURL(UserPreferences.rateUsLink);
			Invoke("_callLevel",0.5f);
		
		}
		void _callLevel()
		{
			GamePlayController.Instance.OnComplete ();
			gameObject.SetActive (false);
		}

		public void Never ()
		{
				PlayerPrefs.SetString ("RateUs", "yes");
				GamePlayController.Instance.OnComplete ();
                AudioManager._Instance.buttonSound();
                gameObject.SetActive (false);
		}
}
