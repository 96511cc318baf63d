/*
 * Moves this object between TopBoard and BotBoard at 4 units per second, starting upward,
 * reversing whenever it enters one of them. A left click while it overlaps Button2Trigger stops it
 * and sets But2 on India5Controll.
 */
using UnityEngine;

public class ButtonTrigger2Board : MonoBehaviour
{
    public bool down;
    public bool up;
    bool onButton;

    void Start()
    {
        up = true;
    }
    // Update is called once per frame
    void Update()
    {
        if (up == true)
        {
            UpGO();
        }
        if (down == true)
        {
            DownGO();
        }
        // With both direction flags cleared, Update no longer moves the board, so it stays over
        // the button and cannot reach TopBoard or BotBoard again to restart.
        if (onButton && Input.GetMouseButtonDown(0))
        {
            up = false;
            down = false;

            GameObject.Find("India5Controll").GetComponent<India5Controll>().But2 = true;
        }
    }

    void DownGO()
    {
        // At 4 units per second and 50 frames per second, each frame moves 0.08 units.
        gameObject.transform.Translate(Vector3.down * 4 * Time.deltaTime);
    }

    void UpGO()
    {
        gameObject.transform.Translate(Vector3.up * 4 * Time.deltaTime);
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "TopBoard")
        {
            up = false;
            down = true;
        }

        if (coll.gameObject.name == "BotBoard")
        {
            up = true;
            down = false;
        }
    }

    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Button2Trigger")
        {
            onButton = true;
        }
    }

    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Button2Trigger")
        {
            onButton = false;
        }
    }

}
