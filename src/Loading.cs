using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads sceneName in the background and switches to it once loading reaches 0.9, where it holds
/// until activation is allowed.
/// </summary>
public class Loading : MonoBehaviour {

    AsyncOperation async;
    bool fading;
    public string sceneName = "Level1";

	// Use this for initialization
	void Start () {
        StartCoroutine(LoadScene());
	}
	
    IEnumerator LoadScene()
    {
        // An empty name loads nothing, so Update never switches.
        if (sceneName == string.Empty)
            yield break;

        async = Application.LoadLevelAsync(sceneName);
        // Keeps the loaded scene from showing until SwitchScene allows it.
        async.allowSceneActivation = false;
        Debug.Log("start loading");
        yield return async;
    }

    void SwitchScene()
    {
        Debug.Log("switching");
        if (async != null)
            async.allowSceneActivation = true;
    }
	// Update is called once per frame
	void Update () {
        Debug.Log("chummi...");

        if(async != null && async.progress >= 0.9f)
        {
            Debug.Log("done loading");
            if(!fading)
            {
                Debug.Log("done loading");
                // fading ensures activation is requested only once.
                fading = true;
                SwitchScene();
            }
        }
	}
}
