/*
 * Shows ControllerSwitch's door while a PlayerCaptan-tagged object is inside this trigger and
 * hides it on exit, so ControllerSwitch._Instance must already be set.
 */
using UnityEngine;

public class ColliderCheck : MonoBehaviour {

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag.Equals("PlayerCaptan"))
        {
            if (ControllerSwitch._Instance._door)
            {
                ControllerSwitch._Instance._door.gameObject.SetActive(true);
            }
        }
    }
    private void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag.Equals("PlayerCaptan"))
        {
            if (ControllerSwitch._Instance._door)
            {
                ControllerSwitch._Instance._door.gameObject.SetActive(false);
            }
        }
    }
}
