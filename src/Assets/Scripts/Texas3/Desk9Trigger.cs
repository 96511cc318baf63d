/*
 * Reveals this desk's item once overlaps with objects named WheelTrigger and Desk9Trigger both
 * hold. The Stay and Exit callbacks keep one flag each. When Update sees both set, it shows
 * Desk9Item, moves this object to x -1000 and sets DI9Bool on the Texas3Controll object.
 */
using UnityEngine;

public class Desk9Trigger : MonoBehaviour
{
    public bool WheelTriggerBool;
    public bool Desk9TriggerBool;
    private GameObject Desk9Item;

    void Awake()
    {
        // GameObject.Find skips inactive objects, so the item has to be looked up before it is
        // hidden here.
        Desk9Item = GameObject.Find("Desk9Item");
        Desk9Item.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        if (WheelTriggerBool == true && Desk9TriggerBool == true)
        {
            Desk9Item.SetActive(true);
            gameObject.transform.position = new Vector2(-1000, 0);
            GameObject.Find("Texas3Controll").GetComponent<Texas3Controll>().DI9Bool = true;
        }
    }
    private void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "WheelTrigger")
        {
            WheelTriggerBool = true;
        }
        if (coll.gameObject.name == "Desk9Trigger")
        {
            Desk9TriggerBool = true;
        }
    }

    private void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "WheelTrigger")
        {
            WheelTriggerBool = false;
        }
        if (coll.gameObject.name == "Desk9Trigger")
        {
            Desk9TriggerBool = false;
        }
    }
}
