/*
 * Tells India7Controll where the second red diamond rests on the scale. Entering Trigger1 or
 * Trigger2 raises RedDiamond2Trigger1Int or RedDiamond2Trigger2Int to 1 and sets Red2OnVaga.
 * Exiting lowers the flag to 0 and clears Red2OnVaga. Each event finds the India7Controll object
 * by name.
 */
using UnityEngine;
using UnityEngine.UI;

public class RedD2Trigger : MonoBehaviour
{

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Trigger1")
        {
            GameObject.Find("India7Controll").GetComponent<India7Controll>().RedDiamond2Trigger1Int = 1;
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Red2OnVaga = true;
        }

        if (coll.gameObject.name == "Trigger2")
        {
            GameObject.Find("India7Controll").GetComponent<India7Controll>().RedDiamond2Trigger2Int = 1;
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Red2OnVaga = true;
        }

    }
    /// <summary>
    /// Exiting either trigger clears Red2OnVaga, whatever the other trigger's flag holds.
    /// </summary>
    void OnTriggerExit2D(Collider2D coll)
    {


        if (coll.gameObject.name == "Trigger1")
        {
            GameObject.Find("India7Controll").GetComponent<India7Controll>().RedDiamond2Trigger1Int = 0;
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Red2OnVaga = false;
        }

        if (coll.gameObject.name == "Trigger2")
        {
            GameObject.Find("India7Controll").GetComponent<India7Controll>().RedDiamond2Trigger2Int = 0;
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Red2OnVaga = false;
        }

    }
}
