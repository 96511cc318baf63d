/*
 * Tells India7Controll where the second gold item rests on the scale. Entering Trigger1 or
 * Trigger2 raises Gold2Trigger1Int or Gold2Trigger2Int to 1 and sets Gold2OnVaga. Exiting lowers
 * the same flag to 0 and clears Gold2OnVaga. Each call finds India7Controll by name.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gold2Trigger : MonoBehaviour
{

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Trigger1")
        {
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Gold2Trigger1Int = 1;
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Gold2OnVaga = true;
        }

        if (coll.gameObject.name == "Trigger2")
        {
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Gold2Trigger2Int = 1;
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Gold2OnVaga = true;
        }

    }
    /// <summary>
    /// Exiting either trigger clears Gold2OnVaga, regardless of the other trigger.
    /// </summary>
    void OnTriggerExit2D(Collider2D coll)
    {


        if (coll.gameObject.name == "Trigger1")
        {
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Gold2Trigger1Int = 0;
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Gold2OnVaga = false;
        }

        if (coll.gameObject.name == "Trigger2")
        {
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Gold2Trigger2Int = 0;
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Gold2OnVaga = false;
        }

    }
}
