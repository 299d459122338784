// Stand-ins for the asset packages the scripts call, with only the members they use: the ship's
// car controller (RCC_CarControllerV3), the minimap (bl_MiniMap, bl_MiniMapItem), the waypoint
// mover (SWS.splineMove), iTween's camera fade, and the helicopter's UI controller
// (SunCube.Controllers.UIGameController).
using UnityEngine;
using UnityEngine.UI;

public class RCC_CarControllerV3 : MonoBehaviour
{
	public bool canControl = true;
}

public class bl_MiniMap : MonoBehaviour
{
	public GameObject m_Target;
}

public class bl_MiniMapItem : MonoBehaviour
{
	public bool IconShown { get; private set; } = true;

	public void HideItem () { IconShown = false; }
	public void ShowItem () { IconShown = true; }
}

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
		public bool onStart;
	}
}

namespace SunCube.Controllers
{
	public class UIGameController : MonoBehaviour
	{
		public int Weapon { get; private set; }

		public void SwitchUpWeapon ()
		{
			Weapon++;
			Host.Print ("[weapon] the helicopter switches up to weapon " + Weapon);
		}
	}
}

// The camera fade: a full-screen black overlay whose alpha moves to the asked amount over the asked time.
public class iTween : MonoBehaviour
{
	static GameObject cameraFade;
	float from, to, duration, elapsed;

	public static GameObject CameraFadeAdd ()
	{
		if (!cameraFade)
		{
			cameraFade = new GameObject ("iTween Camera Fade");
			cameraFade.AddComponent<Image> ().color = new Color (0, 0, 0, 0);
			cameraFade.AddComponent<iTween> ();
		}
		return cameraFade;
	}

	public static void CameraFadeTo (float amount, float time)
	{
		if (!cameraFade)
			return;
		var fade = cameraFade.GetComponent<iTween> ();
		fade.from = cameraFade.GetComponent<Image> ().color.a;
		fade.to = amount;
		fade.duration = time;
		fade.elapsed = 0;
	}

	public static void CameraFadeDestroy ()
	{
		if (cameraFade)
			cameraFade.SetActive (false);
		cameraFade = null;
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		float share = duration > 0 ? System.Math.Min (1, elapsed / duration) : 1;
		GetComponent<Image> ().color = new Color (0, 0, 0, from + (to - from) * share);
	}
}
