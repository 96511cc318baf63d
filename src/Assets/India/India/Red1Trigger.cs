/*
 * If this object is named Red1 and touches YellowFull, it deactivates itself, moves to x = -100
 * and sets Red1Input on India8Controll.
 */
using UnityEngine;
using UnityEngine.UI;

public class Red1Trigger : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D coll)

    {

        if (coll.gameObject.name == "YellowFull")
        {
            if (gameObject.name == "Red1")
            {
                gameObject.SetActive(false);
                gameObject.transform.position = new Vector2(-100, 0);
                GameObject.Find("India8Controll").GetComponent<India8Controll>().Red1Input = true;

            }
        }
    }
}
