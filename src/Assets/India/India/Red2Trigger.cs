/*
 * If this object is named Red2 and touches PurpleFull, it deactivates itself, moves to x = -100
 * and sets Red2Input on India8Controll.
 */
using UnityEngine;
using UnityEngine.UI;

public class Red2Trigger : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "PurpleFull")
        {
            if (gameObject.name == "Red2")
            {
                gameObject.SetActive(false);
                gameObject.transform.position = new Vector2(-100, 0);
                GameObject.Find("India8Controll").GetComponent<India8Controll>().Red2Input = true;

            }
        }
    }
}
