/*
 * Reveals this desk's item once overlaps with objects named WheelTrigger and Desk3Trigger both
 * hold. The Stay and Exit callbacks keep one flag each. When Update sees both set, it shows
 * Desk3Item, moves this object to x -1000 and sets DI3Bool on the Texas3Controll object.
 */
using UnityEngine;

public class Desk3Trigger : MonoBehaviour
{

    private GameObject Desk3Item;
    public bool WheelTriggerBool;
    public bool Desk3TriggerBool;

    void Awake()
    {
        // GameObject.Find skips inactive objects, so the item has to be looked up before it is
        // hidden here.
        Desk3Item = GameObject.Find("Desk3Item");
        Desk3Item.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        if (WheelTriggerBool == true && Desk3TriggerBool == true)
        {
            Desk3Item.SetActive(true);
            gameObject.transform.position = new Vector2(-1000, 0);
            GameObject.Find("Texas3Controll").GetComponent<Texas3Controll>().DI3Bool = true;
        }
    }

    private void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "WheelTrigger")
        {
            WheelTriggerBool = true;
        }
        if (coll.gameObject.name == "Desk3Trigger")
        {
            Desk3TriggerBool = true;
        }
    }

    private void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "WheelTrigger")
        {
            WheelTriggerBool = false;
        }
        if (coll.gameObject.name == "Desk3Trigger")
        {
            Desk3TriggerBool = false;
        }
    }
}
