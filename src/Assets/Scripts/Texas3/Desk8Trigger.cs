/*
 * Reveals this desk's item once overlaps with objects named WheelTrigger and Desk8Trigger both
 * hold. The Stay and Exit callbacks keep one flag each. When Update sees both set, it shows
 * Desk8Item, moves this object to x -1000 and sets DI8Bool on the Texas3Controll object.
 */
using UnityEngine;

public class Desk8Trigger : MonoBehaviour
{
    private GameObject Desk8Item;
    public bool WheelTriggerBool;
    public bool Desk8TriggerBool;

    void Awake()
    {
        Desk8Item = GameObject.Find("Desk8Item");
        Desk8Item.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        // While both flags stay set, this block runs again every frame and looks up Texas3Controll
        // by name each time.
        if (WheelTriggerBool == true && Desk8TriggerBool == true)
        {
            Desk8Item.SetActive(true);
            gameObject.transform.position = new Vector2(-1000, 0);
            GameObject.Find("Texas3Controll").GetComponent<Texas3Controll>().DI8Bool = true;
        }
    }

    private void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "WheelTrigger")
        {
            WheelTriggerBool = true;
        }
        if (coll.gameObject.name == "Desk8Trigger")
        {
            Desk8TriggerBool = true;
        }
    }

    private void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "WheelTrigger")
        {
            WheelTriggerBool = false;
        }
        if (coll.gameObject.name == "Desk8Trigger")
        {
            Desk8TriggerBool = false;
        }
    }
}
