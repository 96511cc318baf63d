/*
 * While touching a collider named PurpleFull, this object deactivates itself, moves to x = -100
 * and sets BlueInput on India8Controll.
 */
using UnityEngine;
using UnityEngine.UI;

public class BlueTrigger : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "PurpleFull")
        {
            gameObject.SetActive(false);
            gameObject.transform.position = new Vector2(-100, 0);
            GameObject.Find("India8Controll").GetComponent<India8Controll>().BlueInput = true;
        }
    }
}
