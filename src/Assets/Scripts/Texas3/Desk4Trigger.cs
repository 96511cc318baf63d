/*
 * Reveals this desk's item once overlaps with objects named WheelTrigger and Desk4Trigger both
 * hold. The Stay and Exit callbacks keep one flag each. When Update sees both set, it shows
 * Desk4Item, moves this object to x -1000 and sets DI4Bool on the Texas3Controll object.
 */
using UnityEngine;

public class Desk4Trigger : MonoBehaviour
{

    private GameObject Desk4Item;
    public bool WheelTriggerBool;
    public bool Desk4TriggerBool;

    void Awake()
    {
        Desk4Item = GameObject.Find("Desk4Item");
        Desk4Item.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        // While both flags stay set, this block runs again every frame and looks up Texas3Controll
        // by name each time.
        if (WheelTriggerBool == true && Desk4TriggerBool == true)
        {
            Desk4Item.SetActive(true);
            gameObject.transform.position = new Vector2(-1000, 0);
            GameObject.Find("Texas3Controll").GetComponent<Texas3Controll>().DI4Bool = true;
        }
    }

    private void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "WheelTrigger")
        {
            WheelTriggerBool = true;
        }
        if (coll.gameObject.name == "Desk4Trigger")
        {
            Desk4TriggerBool = true;
        }
    }

    private void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "WheelTrigger")
        {
            WheelTriggerBool = false;
        }
        if (coll.gameObject.name == "Desk4Trigger")
        {
            Desk4TriggerBool = false;
        }
    }
}
