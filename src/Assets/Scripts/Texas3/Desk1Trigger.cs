/*
 * Reveals this desk's item once overlaps with objects named WheelTrigger and Desk1Trigger both
 * hold. OnTriggerStay2D and OnTriggerExit2D keep one flag each. When Update sees both set, it
 * shows Desk1Item, moves this object to x -1000 and sets DI1Bool on the Texas3Controll object.
 */
using UnityEngine;

public class Desk1Trigger : MonoBehaviour
{

    private GameObject Desk1Item;
    public bool WheelTriggerBool;
    public bool Desk1TriggerBool;

    void Awake()
    {
        // GameObject.Find skips inactive objects, so the item has to be looked up before it is
        // hidden here.
        Desk1Item = GameObject.Find("Desk1Item");
        Desk1Item.SetActive(false);

    } 

    // Update is called once per frame
    void Update()
    {
        if (WheelTriggerBool == true && Desk1TriggerBool == true)
        {
            Desk1Item.SetActive(true);
            gameObject.transform.position = new Vector2(-1000,0);
            GameObject.Find("Texas3Controll").GetComponent<Texas3Controll>().DI1Bool = true;
            
        }
    }

    private void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "WheelTrigger")
        {
            WheelTriggerBool = true;
        }
        if (coll.gameObject.name == "Desk1Trigger")
        {
            Desk1TriggerBool = true;
        }
    }

    private void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "WheelTrigger")
        {
            WheelTriggerBool = false;
        }
        if (coll.gameObject.name == "Desk1Trigger")
        {
            Desk1TriggerBool = false;
        }
    }
}
