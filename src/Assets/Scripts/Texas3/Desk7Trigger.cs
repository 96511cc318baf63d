/*
 * Reveals this desk's item once overlaps with objects named WheelTrigger and Desk7Trigger both
 * hold. The Stay and Exit callbacks keep one flag each. When Update sees both set, it shows
 * Desk7Item, moves this object to x -1000 and sets DI7Bool on the Texas3Controll object.
 */
using UnityEngine;

public class Desk7Trigger : MonoBehaviour
{

    private GameObject Desk7Item;
    public bool WheelTriggerBool;
    public bool Desk7TriggerBool;

    void Awake()
    {
        // GameObject.Find skips inactive objects, so the item has to be looked up before it is
        // hidden here.
        Desk7Item = GameObject.Find("Desk7Item");
        Desk7Item.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        if (WheelTriggerBool == true && Desk7TriggerBool == true)
        {
            Desk7Item.SetActive(true);
            gameObject.transform.position = new Vector2(-1000, 0);
            GameObject.Find("Texas3Controll").GetComponent<Texas3Controll>().DI7Bool = true;
        }
    }

    private void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "WheelTrigger")
        {
            WheelTriggerBool = true;
        }
        if (coll.gameObject.name == "Desk7Trigger")
        {
            Desk7TriggerBool = true;
        }
    }

    private void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "WheelTrigger")
        {
            WheelTriggerBool = false;
        }
        if (coll.gameObject.name == "Desk7Trigger")
        {
            Desk7TriggerBool = false;
        }
    }
}
