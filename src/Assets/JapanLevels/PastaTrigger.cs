/*
 * On touching PlateEmpty, it hides this item, moves it to x = -100 and increments
 * Japan3Controll.InputCountItems, whatever the current count.
 */
using UnityEngine;

public class PastaTrigger : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "PlateEmpty" )
        {
            gameObject.SetActive(false);
            gameObject.transform.position = new Vector2(-100f, 0f);
            GameObject.Find("Japan3Controll").GetComponent<Japan3Controll>().InputCountItems++;
        }
    }
}
