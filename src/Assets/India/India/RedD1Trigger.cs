/*
 * Tells India7Controll where the first red diamond rests on the scale. Entering Trigger1 or
 * Trigger2 sets RedDiamond1Trigger1Int or RedDiamond1Trigger2Int to 1 and Red1OnVaga to true.
 * Exiting resets them to 0 and false. India7Controll sums these flags every frame to tilt the
 * scale and check for the win.
 */
using UnityEngine;
using UnityEngine.UI;

public class RedD1Trigger : MonoBehaviour
{

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Trigger1")
        {
            GameObject.Find("India7Controll").GetComponent<India7Controll>().RedDiamond1Trigger1Int = 1;
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Red1OnVaga = true;
        }

        if (coll.gameObject.name == "Trigger2")
        {
            GameObject.Find("India7Controll").GetComponent<India7Controll>().RedDiamond1Trigger2Int = 1;
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Red1OnVaga = true;
        }

    }
    /// <summary>
    /// Exiting either trigger clears Red1OnVaga, even while the other trigger's flag is still 1.
    /// </summary>
    void OnTriggerExit2D(Collider2D coll)
    {


        if (coll.gameObject.name == "Trigger1")
        {
            GameObject.Find("India7Controll").GetComponent<India7Controll>().RedDiamond1Trigger1Int = 0;
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Red1OnVaga = false;
        }

        if (coll.gameObject.name == "Trigger2")
        {
            GameObject.Find("India7Controll").GetComponent<India7Controll>().RedDiamond1Trigger2Int = 0;
            GameObject.Find("India7Controll").GetComponent<India7Controll>().Red1OnVaga = false;
        }

    }
}
