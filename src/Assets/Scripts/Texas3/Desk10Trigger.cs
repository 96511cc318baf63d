/*
 * Reveals this desk's item once overlaps with objects named WheelTrigger and Desk10Trigger both
 * hold. OnTriggerStay2D and OnTriggerExit2D keep one flag each. When Update sees both set, it
 * shows Desk10Item, moves this object to x -1000 and sets DI10Bool on the Texas3Controll object.
 */
using UnityEngine;

public class Desk10Trigger : MonoBehaviour
{
    public bool WheelTriggerBool;
    public bool Desk10TriggerBool;
    private GameObject Desk10Item;
    

    void Awake()
    {
        // GameObject.Find skips inactive objects, so the item has to be looked up before it is
        // hidden here.
        Desk10Item = GameObject.Find("Desk10Item");
        Desk10Item.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        if (WheelTriggerBool == true && Desk10TriggerBool == true)
        {
            Desk10Item.SetActive(true);
            gameObject.transform.position = new Vector2(-1000, 0);
            GameObject.Find("Texas3Controll").GetComponent<Texas3Controll>().DI10Bool = true;
        }

    }

    private void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "WheelTrigger")
        {
            WheelTriggerBool = true;
        }
        if (coll.gameObject.name == "Desk10Trigger")
        {
            Desk10TriggerBool = true;
        }
    }

    private void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "WheelTrigger")
        {
            WheelTriggerBool = false;
        }
        if (coll.gameObject.name == "Desk10Trigger")
        {
            Desk10TriggerBool = false;
        }
    }
}
