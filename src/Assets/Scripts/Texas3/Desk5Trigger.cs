/*
 * Reveals this desk's item once overlaps with objects named WheelTrigger and Desk5Trigger both
 * hold. The Stay and Exit callbacks keep one flag each. When Update sees both set, it shows
 * Desk5Item, moves this object to x -1000 and sets DI5Bool on the Texas3Controll object.
 */
using UnityEngine;

public class Desk5Trigger : MonoBehaviour
{

    private GameObject Desk5Item;
    public bool WheelTriggerBool;
    public bool Desk5TriggerBool;

    void Awake()
    {
        // GameObject.Find skips inactive objects, so the item has to be looked up before it is
        // hidden here.
        Desk5Item = GameObject.Find("Desk5Item");
        Desk5Item.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        if (WheelTriggerBool == true && Desk5TriggerBool == true)
        {
            Desk5Item.SetActive(true);
            gameObject.transform.position = new Vector2(-1000, 0);
            GameObject.Find("Texas3Controll").GetComponent<Texas3Controll>().DI5Bool = true;
        }
    }
    private void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "WheelTrigger")
        {
            WheelTriggerBool = true;
        }
        if (coll.gameObject.name == "Desk5Trigger")
        {
            Desk5TriggerBool = true;
        }
    }

    private void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "WheelTrigger")
        {
            WheelTriggerBool = false;
        }
        if (coll.gameObject.name == "Desk5Trigger")
        {
            Desk5TriggerBool = false;
        }
    }
}
