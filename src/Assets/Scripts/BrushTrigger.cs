/*
 * Reports the brush's progress to the level controller. When this object's 2D trigger overlaps a
 * collider whose object is named Trigger1 to Trigger8, the matching flag on the Japan10Controll of
 * the Japan10Controller object is set to true, and nothing here clears it again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BrushTrigger:MonoBehaviour
{
    /// <summary>
    /// Names are matched exactly, and each check is separate. The controller is found by name on
    /// every hit, so if it is renamed, Find returns null and the call throws.
    /// </summary>
    void OnTriggerEnter2D(Collider2D coll)
    {

        if (coll.gameObject.name == "Trigger1")
        {

            GameObject.Find("Japan10Controller").GetComponent<Japan10Controll>().Trigger1 = true;
        }
        if (coll.gameObject.name == "Trigger2")
        {

            GameObject.Find("Japan10Controller").GetComponent<Japan10Controll>().Trigger2 = true;
        }
        if (coll.gameObject.name == "Trigger3")
        {

            GameObject.Find("Japan10Controller").GetComponent<Japan10Controll>().Trigger3 = true;
        }
        if (coll.gameObject.name == "Trigger4")
        {

            GameObject.Find("Japan10Controller").GetComponent<Japan10Controll>().Trigger4 = true;
        }
        if (coll.gameObject.name == "Trigger5")
        {

            GameObject.Find("Japan10Controller").GetComponent<Japan10Controll>().Trigger5 = true;
        }
        if (coll.gameObject.name == "Trigger6")
        {

            GameObject.Find("Japan10Controller").GetComponent<Japan10Controll>().Trigger6 = true;
        }
        if (coll.gameObject.name == "Trigger7")
        {

            GameObject.Find("Japan10Controller").GetComponent<Japan10Controll>().Trigger7 = true;
        }
        if (coll.gameObject.name == "Trigger8")
        {
            GameObject.Find("Japan10Controller").GetComponent<Japan10Controll>().Trigger8 = true;
        }
    }
}
