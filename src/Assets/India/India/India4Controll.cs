/*
 * Runs the India4 room. Clicking a vase moves it aside; clicking a key or the Lom object plays a
 * pick animation and, one second later, swaps the scene object for its inventory item. Inventory
 * items follow the cursor while the left button is held and snap back to a fixed slot otherwise,
 * so they reach locks and desks only while dragged, where Key1Trigger to Key3Trigger and
 * LomTrigger act. Once all three desks are inactive the doors become clickable. Opening them shows
 * the arrow and brings NextLevel to the origin; clicking NextLevel records progress and loads
 * India5.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class India4Controll : MonoBehaviour, ILevelControll
{
    GameObject GreenVase;
    GameObject PurpleVase;
    GameObject RedVase;

    bool followGreenVase;
    bool followPurpleVase;
    bool followRedVase;

    GameObject Inventory1;
    GameObject Inventory2;
    GameObject Inventory3;
    GameObject Inventory4;

    /// <summary>
    /// Slot positions read once in Start from Inventory1 to Inventory4; a resting item is put back
    /// on its slot every frame.
    /// </summary>
    Vector2 Inventory1Pos;
    Vector2 Inventory2Pos;
    Vector2 Inventory3Pos;
    Vector2 Inventory4Pos;

    GameObject Lom;
    Animator _animLom;

    GameObject Key1GO;
    GameObject Key2GO;
    GameObject Key3GO;

    Animator _animKey1;
    Animator _animKey2;
    Animator _animKey3;

    GameObject Key1Item;
    GameObject Key2Item;
    GameObject Key3Item;
    GameObject LomItem;

    bool followKey1Item;
    bool followKey2Item;
    bool followKey3Item;
    bool followLomItem;

    GameObject Desk1;
    GameObject Desk2;
    GameObject Desk3;

    /// <summary>
    /// Public flag, set once all three desks are gone; while true, clicking Doors opens them.
    /// </summary>
    public bool OpenDoors = false;
    Animator _animDoorLeft;
    Animator _animDoorRight;

    GameObject Doors;
    GameObject NextLevel;
    GameObject Arrow;

    AudioClip LevelFinish;
    AudioClip PickItem;
    AudioSource IndiaMainSource;
    AudioClip IndiaDoorClip;

    /// <summary>
    /// Stores 1 under the PlayerPrefs key India4 and then loads the scene India5.
    /// </summary>
    public void GoNext()
    {
        PlayerPrefs.SetInt("India4", 1);
        SceneManager.LoadScene("India5");
    }

    private void Start()
    {
        IndiaDoorClip = Resources.Load<AudioClip>("Audio/Sound/India/IndiaDoors");
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        PickItem = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");

        IndiaMainSource = GameObject.Find("IndiaMainSource").GetComponent<AudioSource>();

        NextLevel = GameObject.Find("NextLevel");

        _animDoorLeft = GameObject.Find("DoorLeft").GetComponent<Animator>();
        _animDoorRight = GameObject.Find("DoorRight").GetComponent<Animator>();

        // Arrow is found first and hidden afterwards, because GameObject.Find skips inactive
        // objects; the Doors click shows it again.
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);

        Desk1 = GameObject.Find("Desk1");
        Desk2 = GameObject.Find("Desk2");
        Desk3 = GameObject.Find("Desk3");

        Lom = GameObject.Find("Lom");
        _animLom = GameObject.Find("Lom").GetComponent<Animator>();

        Key1Item = GameObject.Find("Key1Item");
        Key2Item = GameObject.Find("Key2Item");
        Key3Item = GameObject.Find("Key3Item");
        LomItem = GameObject.Find("LomItem");

        // The items were looked up while still active; from here they are reachable only through
        // these fields, and OffKey1 to OffLom switch them back on.
        Key1Item.SetActive(false);
        Key2Item.SetActive(false);
        Key3Item.SetActive(false);
        LomItem.SetActive(false);

        //Инвентарь

        Key1GO = GameObject.Find("Key1GO");
        Key2GO = GameObject.Find("Key2GO");
        Key3GO = GameObject.Find("Key3GO");

        _animKey1 = GameObject.Find("Key1GO").GetComponent<Animator>();
        _animKey2 = GameObject.Find("Key2GO").GetComponent<Animator>();
        _animKey3 = GameObject.Find("Key3GO").GetComponent<Animator>();

        Inventory1 = GameObject.Find("Inventory1");
        Inventory2 = GameObject.Find("Inventory2");
        Inventory3 = GameObject.Find("Inventory3");
        Inventory4 = GameObject.Find("Inventory4");

        // Captured here, so moving the Inventory objects later does not move the slots the items
        // return to.
        Inventory1Pos = Inventory1.transform.position;
        Inventory2Pos = Inventory2.transform.position;
        Inventory3Pos = Inventory3.transform.position;
        Inventory4Pos = Inventory4.transform.position;

        GreenVase = GameObject.Find("GreenVase");
        PurpleVase = GameObject.Find("PurpleVase");
        RedVase = GameObject.Find("RedVase");
    }

    private void Update()
    {
        // The cursor is converted to world space once per frame; as a Vector2 it drops z, so the
        // bounds tests below check a point with z = 0.
        Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // A clicked vase is moved to (-100, 0) rather than deactivated, so its bounds leave the
        // clicked spot while the object stays active.
        if (GreenVase.GetComponent<SpriteRenderer>().bounds.Contains(mousePos))
        {
            if (Input.GetMouseButtonDown(0))
            {
                IndiaMainSource.clip = PickItem;
                IndiaMainSource.Play();
                GreenVase.transform.position = new Vector2(-100, 0);
            }
        }

        if (PurpleVase.GetComponent<SpriteRenderer>().bounds.Contains(mousePos))
        {
            if (Input.GetMouseButtonDown(0))
            {
                IndiaMainSource.clip = PickItem;
                IndiaMainSource.Play();
                PurpleVase.transform.position = new Vector2(-100, 0);
            }
        }
        if (RedVase.GetComponent<SpriteRenderer>().bounds.Contains(mousePos))
        {
            if (Input.GetMouseButtonDown(0))
            {
                IndiaMainSource.clip = PickItem;
                IndiaMainSource.Play();
                RedVase.transform.position = new Vector2(-100, 0);
            }
        }

        // Clicking the world key plays the pick sound, sets its animator bool and schedules
        // OffKey1 one second later in scaled time. Each extra click before the key moves away
        // schedules another call, which repeats the same move and activation.
        if (Key1GO.GetComponent<SpriteRenderer>().bounds.Contains(mousePos))
        {
            if (Input.GetMouseButtonDown(0))
            {
                IndiaMainSource.clip = PickItem;
                IndiaMainSource.Play();
                _animKey1.SetBool("_keypick1", true);
                Invoke("OffKey1", 1f);
            }
        }

        if (Key2GO.GetComponent<SpriteRenderer>().bounds.Contains(mousePos))
        {
            if (Input.GetMouseButtonDown(0))
            {
                IndiaMainSource.clip = PickItem;
                IndiaMainSource.Play();
                _animKey2.SetBool("_keypick2", true);
                Invoke("OffKey2", 1f);
            }
        }

        if (Key3GO.GetComponent<SpriteRenderer>().bounds.Contains(mousePos))
        {
            if (Input.GetMouseButtonDown(0))
            {
                IndiaMainSource.clip = PickItem;
                IndiaMainSource.Play();
                _animKey3.SetBool("_keypick3", true);
                Invoke("OffKey3", 1f);
            }
        }

        // Lom follows the same pattern as the keys, with OffLom turning on LomItem.
        if (Lom.GetComponent<SpriteRenderer>().bounds.Contains(mousePos))
        {
            if (Input.GetMouseButtonDown(0))
            {
                IndiaMainSource.clip = PickItem;
                IndiaMainSource.Play();
                _animLom.SetBool("_picklom", true);
                Invoke("OffLom", 1f);
            }
        }
        //move item
        if (Key1Item.GetComponent<SpriteRenderer>().bounds.Contains(mousePos))
        {
            // A drag starts only if the press lands inside Key1Item's current bounds, which sit at
            // Inventory1Pos while it rests.
            if (Input.GetMouseButtonDown(0))
            {
                followKey1Item = true;
            }
        }

        // A release anywhere ends the drag; a press and release in the same frame leave the flag
        // false.
        if (Input.GetMouseButtonUp(0))
        {
            followKey1Item = false;
        }

        if (followKey1Item)
        {
            // While held, the item tracks the cursor at z = 0. This is the only time it leaves its
            // slot and can touch another collider.
            Key1Item.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f);
        }

        // When the item is not held it is returned to its slot each frame, even while still
        // inactive, so a drop anywhere sends it back to Inventory1Pos.
        if (!followKey1Item)
        {
            Key1Item.transform.position = Inventory1Pos;
        }

        if (Key2Item.GetComponent<SpriteRenderer>().bounds.Contains(mousePos))
        {
            if (Input.GetMouseButtonDown(0))
            {
                followKey2Item = true;
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            followKey2Item = false;
        }
        if (followKey2Item)
        {
            Key2Item.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f);
        }
        if (!followKey2Item)
        {
            Key2Item.transform.position = Inventory2Pos;
        }

        if (Key3Item.GetComponent<SpriteRenderer>().bounds.Contains(mousePos))
        {
            if (Input.GetMouseButtonDown(0))
            {
                followKey3Item = true;
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            followKey3Item = false;
        }

        if (followKey3Item)
        {
            Key3Item.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f);
        }
        if (!followKey3Item)
        {
            Key3Item.transform.position = Inventory3Pos;
        }

        // Same drag rule, using slot Inventory4Pos. Each item has its own flag, so items
        // overlapping under the cursor are picked up together.
        if (LomItem.GetComponent<SpriteRenderer>().bounds.Contains(mousePos))
        {
            if (Input.GetMouseButtonDown(0))
            {
                followLomItem = true;
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            followLomItem = false;
        }

        if (followLomItem)
        {
            LomItem.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f);
        }
        if (!followLomItem)
        {
            LomItem.transform.position = Inventory4Pos;
        }

        // The OpenDoors == false guard, cleared in the same block, makes the finish clip play in a
        // single frame. If OpenDoors is already true, the clip is skipped.
        if (!Desk1.activeInHierarchy && !Desk2.activeInHierarchy && !Desk3.activeInHierarchy && OpenDoors == false)
        {
            IndiaMainSource.clip = LevelFinish;
            IndiaMainSource.Play();
            OpenDoors = true;
        }

        // Door clicks count only after OpenDoors is true. A click starts both door animations,
        // shows Arrow and schedules NextLevelPos one second later; repeated clicks schedule
        // repeated, identical moves.
        if (Doors.GetComponent<SpriteRenderer>().bounds.Contains(mousePos))
        {
            if (OpenDoors == true)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    IndiaMainSource.clip = IndiaDoorClip;
                    IndiaMainSource.Play();
                    _animDoorLeft.SetBool("_doorleftOpen", true);
                    _animDoorRight.SetBool("_doorrightOpen", true);
                    Arrow.SetActive(true);
                    Invoke("NextLevelPos", 1f);
                }
            }
        }

        // There is no OpenDoors test here; whether NextLevel can be clicked depends on where it
        // sits until NextLevelPos moves it.
        if (NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mousePos))
        {
            if (Input.GetMouseButtonDown(0))
            {
                GoNext();
            }
        }
    }

    /// <summary>
    /// Assigning a Vector2 to position puts NextLevel at (0, 0, 0).
    /// </summary>
    void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0, 0);
    }

    /// <summary>
    /// Called by Invoke after a click on Key1GO: the world key goes to (-100, 0) and Key1Item,
    /// hidden since Start, becomes active in its slot.
    /// </summary>
    void OffKey1()
    {
        Key1GO.transform.position = new Vector2(-100, 0);
        Key1Item.SetActive(true);
    }

    void OffKey2()
    {
        Key2GO.transform.position = new Vector2(-100, 0);
        Key2Item.SetActive(true);
    }

    void OffKey3()
    {
        Key3GO.transform.position = new Vector2(-100, 0);
        Key3Item.SetActive(true);
    }

    void OffLom()
    {
        Lom.transform.position = new Vector2(-100, 0);
        LomItem.SetActive(true);
    }
}
