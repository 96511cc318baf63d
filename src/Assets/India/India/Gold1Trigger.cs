/*
 * Tells India7Controll where the first gold item rests on the scale. Entering Trigger1 or Trigger2
 * sets Gold1Trigger1Int or Gold1Trigger2Int to 1 and Gold1OnVaga to true. Exiting resets them to 0
 * and false. India7Controll adds these flags into its per-side counts every Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gold1Trigger : MonoBehaviour
{

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Trigger1")
        {
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Gold1Trigger1Int = 1;
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Gold1OnVaga = true;
        }
        if (coll.gameObject.name == "Trigger2")
        {
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Gold1OnVaga = true;
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Gold1Trigger2Int = 1;
        }
    }
    /// <summary>
    /// Leaving either trigger clears Gold1OnVaga, even if the item still overlaps the other
    /// trigger.
    /// </summary>
    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Trigger1")
        {
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Gold1OnVaga = false;
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Gold1Trigger1Int = 0;
        }
        if (coll.gameObject.name == "Trigger2")
        {
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Gold1OnVaga = false;
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Gold1Trigger2Int = 0;
        }
    }
}
