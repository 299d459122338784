using UnityEngine;
using System.Collections;
using UnityEngine.UI;
/// <summary>
/// Fades a full-screen black Image from opaque to clear and then hides it.
/// </summary>
public class CameraFade : MonoBehaviour {
	
	public Image img;
	public float val = 1.0f;
	public static CameraFade _instance;
	public void Awake()
	{
		if(_instance==null)
		{

			_instance=this;
		}
		// The image starts hidden so it blocks nothing until a fade begins.
		img.gameObject.SetActive (false);
	}
	public void FadeInFadeOut()
	{
		StartCoroutine(FadeImage(true));
		
	}
	IEnumerator FadeImage(bool fadeAway) 
	{ 
		// fade from opaque to transparent 
		if (fadeAway) 
		{ 
			img.gameObject.SetActive (true);
			// loop over 1 second backwards 
			for (float i = 1; i >= 0; i -= Time.deltaTime /val) 
			{ 
				// set color with i as alpha 
				img.color = new Color (0, 0, 0, i); 
				yield return null; 
			} 
		} 
		// fade from transparent to opaque 
		else 
		{ 
			// loop over 2 seconds 
			for (float i = 0; i <= 1; i += Time.deltaTime/2)
			{ 
				// set color with i as alpha 
				img.color = new Color (0, 0, 0, i);
				yield return null; 
			} 
		}
		// The image is hidden once the loop ends, so it does not sit transparent over the UI.
		Invoke ("hide", 0);
	}

	void hide()
	{
		img.gameObject.SetActive (false);
	}

}
