/*
 * Opens the url field with Application.OpenURL when OnPromo is called.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Promo : MonoBehaviour
{

	public string url = string.Empty;
	
	public void OnPromo()
    {
        Application.OpenURL(url);
        
    }
}
