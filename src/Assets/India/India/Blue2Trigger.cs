/*
 * Tells India7Controll where the second blue diamond rests on the scale. Entering Trigger1 or
 * Trigger2 sets BlueDiamond2Trigger1Int or BlueDiamond2Trigger2Int to 1 and Blue2OnVaga to true.
 * Exiting resets them to 0 and false. The controller is looked up by name on every event, so an
 * active object named India7Controll must exist.
 */
using UnityEngine;
using UnityEngine.UI;

public class Blue2Trigger : MonoBehaviour
{

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Trigger1")
        {
            GameObject.Find("India7Controll").GetComponent<India7Controll>().BlueDiamond2Trigger1Int = 1;
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Blue2OnVaga = true;
        }

        if (coll.gameObject.name == "Trigger2")
        {
            GameObject.Find("India7Controll").GetComponent<India7Controll>().BlueDiamond2Trigger2Int = 1;
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Blue2OnVaga = true;
        }

    }
    /// <summary>
    /// Exiting either trigger clears Blue2OnVaga, whatever the state of the other trigger's flag.
    /// </summary>
    void OnTriggerExit2D(Collider2D coll)
    {


        if (coll.gameObject.name == "Trigger1")
        {
            GameObject.Find("India7Controll").GetComponent<India7Controll>().BlueDiamond2Trigger1Int = 0;
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Blue2OnVaga = false;
        }

        if (coll.gameObject.name == "Trigger2")
        {
            GameObject.Find("India7Controll").GetComponent<India7Controll>().BlueDiamond2Trigger2Int = 0;
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Blue2OnVaga = false;
        }

    }
}
