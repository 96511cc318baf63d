/*
 * Reveals this desk's item once overlaps with objects named WheelTrigger and Desk6Trigger both
 * hold. The Stay and Exit callbacks keep one flag each. When Update sees both set, it shows
 * Desk6Item, moves this object to x -1000 and sets DI6Bool on the Texas3Controll object.
 */
using UnityEngine;

public class Desk6Trigger : MonoBehaviour
{

    private GameObject Desk6Item;
    public bool WheelTriggerBool;
    public bool Desk6TriggerBool;

    void Awake()
    {
        Desk6Item = GameObject.Find("Desk6Item");
        Desk6Item.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        // While both flags stay set, this block runs again every frame and looks up Texas3Controll
        // by name each time.
        if (WheelTriggerBool == true && Desk6TriggerBool == true)
        {
            Desk6Item.SetActive(true);
            gameObject.transform.position = new Vector2(-1000, 0);
            GameObject.Find("Texas3Controll").GetComponent<Texas3Controll>().DI6Bool = true;
        }
    }

    private void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "WheelTrigger")
        {
            WheelTriggerBool = true;
        }
        if (coll.gameObject.name == "Desk6Trigger")
        {
            Desk6TriggerBool = true;
        }
    }
    private void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "WheelTrigger")
        {
            WheelTriggerBool = false;
        }
        if (coll.gameObject.name == "Desk6Trigger")
        {
            Desk6TriggerBool = false;
        }
    }
}
