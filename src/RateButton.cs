/*
 * Plays the button sound, then opens UserPreferences.rateUsLink with Application.OpenURL.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class RateButton : MonoBehaviour
{
		public void RateButtonClick ()
		{
				AudioManager._Instance.buttonSound ();
				Application.OpenURL (UserPreferences.rateUsLink);
		}
}
