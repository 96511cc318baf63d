/*
 * Reveals this desk's item once overlaps with objects named WheelTrigger and Desk2Trigger both
 * hold. The Stay and Exit callbacks keep one flag each. When Update sees both set, it shows
 * Desk2Item, moves this object to x -1000 and sets DI2Bool on the Texas3Controll object.
 */
using UnityEngine;

public class Desk2Trigger : MonoBehaviour
{

    private GameObject Desk2Item;
    public bool WheelTriggerBool;
    public bool Desk2TriggerBool;

    void Awake()
    {
        Desk2Item = GameObject.Find("Desk2Item");
        Desk2Item.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        // While both flags stay set, this block runs again every frame and looks up Texas3Controll
        // by name each time.
        if (WheelTriggerBool == true && Desk2TriggerBool == true)
        {
            Desk2Item.SetActive(true);
            gameObject.transform.position = new Vector2(-1000, 0);
            GameObject.Find("Texas3Controll").GetComponent<Texas3Controll>().DI2Bool = true;
        }
    }

    private void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "WheelTrigger")
        {
            WheelTriggerBool = true;
        }
        if (coll.gameObject.name == "Desk2Trigger")
        {
            Desk2TriggerBool = true;
        }
    }

    private void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "WheelTrigger")
        {
            WheelTriggerBool = false;
        }
        if (coll.gameObject.name == "Desk2Trigger")
        {
            Desk2TriggerBool = false;
        }
    }
}
