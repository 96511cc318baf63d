/*
 * Runs a puzzle with the same pickup and drag controls as Egypt5Controll, but progress is counted
 * rather than read from crevices. Each BricksTrigger that WeightBrick touches increments the
 * public BrickCount, and Update maps the count to fixed heights for Box and WeightBrick. At four
 * the finish sound is scheduled and the doors become clickable. Opening them moves NextLevel to
 * the origin, and clicking NextLevel saves progress and loads Egypt7. Every click handler also
 * requires Time.timeScale to be exactly 1, so clicks are ignored while time is scaled; dragging is
 * not gated this way.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Egypt6Controller : MonoBehaviour, ILevelControll
{
    GameObject Brick1Item;
    GameObject Brick2Item;
    GameObject Brick3Item;
    GameObject Brick4Item;

    GameObject Brick1;
    bool follow1;
    GameObject Brick2;
    bool follow2;
    GameObject Brick3;
    bool follow3;
    GameObject Brick4;
    bool follow4;

    GameObject Inventory1;
    Vector2 Inventory1Pos;
    GameObject Inventory2;
    Vector2 Inventory2Pos;
    GameObject Inventory3;
    Vector2 Inventory3Pos;
    GameObject Inventory4;
    Vector2 Inventory4Pos;

    Animator _animBrick1;
    Animator _animBrick2;
    Animator _animBrick3;
    Animator _animBrick4;

    /// <summary>
    /// Becomes true on the first frame BrickCount is 4; it gates the door click and prevents a
    /// second PlayLevelFinish.
    /// </summary>
    public bool OpenDoors;
    Animator _animDoors;
    GameObject Doors;
    GameObject NextLevel;
    GameObject Arrow;

    GameObject Box;
    Vector2 BoxPos;

    GameObject WeightBrick;
    Vector2 WeightBrickPos;

    /// <summary>
    /// Incremented from outside by BricksTrigger; values 0 to 4 select the Box and WeightBrick
    /// heights in Update, and PlayLevelFinish sets it to 5, which no branch matches.
    /// </summary>
    public int BrickCount;

    AudioClip LevelFinish;
    AudioClip BrickPick;

    AudioClip BrickDrop;

    AudioClip EgyptDoorClip;
    AudioSource EgyptSourceDoors;

    /// <summary>
    /// Saves key Egypt6 = 1 in PlayerPrefs, then loads the Egypt7 scene.
    /// </summary>
    public void GoNext()
    {
        PlayerPrefs.SetInt("Egypt6", 1);
        SceneManager.LoadScene("Egypt7");
    }
    void Start()
    {
        BrickDrop = Resources.Load<AudioClip>("Audio/Sound/Egypt/BrickLevel6");
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        BrickPick = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");
        EgyptDoorClip = Resources.Load<AudioClip>("Audio/Sound/Egypt/EgyptDoors");
        EgyptSourceDoors = GameObject.Find("EgyptSourceDoors").GetComponent<AudioSource>();

        NextLevel = GameObject.Find("NextLevel");
        _animDoors = GameObject.Find("Doors").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");

        Arrow = GameObject.Find("Arrow");
        // Found before it is hidden because GameObject.Find returns only active objects; the same
        // holds for Brick1 to Brick4 below.
        Arrow.SetActive(false);

        Brick1Item = GameObject.Find("Brick1Item");
        Brick2Item = GameObject.Find("Brick2Item");
        Brick3Item = GameObject.Find("Brick3Item");
        Brick4Item = GameObject.Find("Brick4Item");

        Brick1 = GameObject.Find("Brick1");
        Brick2 = GameObject.Find("Brick2");
        Brick3 = GameObject.Find("Brick3");
        Brick4 = GameObject.Find("Brick4");
        Brick1.SetActive(false);
        Brick2.SetActive(false);
        Brick3.SetActive(false);
        Brick4.SetActive(false);

        Inventory1 = GameObject.Find("Inventory1");
        // Slot positions are captured once; bricks that are not being dragged snap back to them
        // each frame.
        Inventory1Pos = Inventory1.transform.position;
        Inventory2 = GameObject.Find("Inventory2");
        Inventory2Pos = Inventory2.transform.position;
        Inventory3 = GameObject.Find("Inventory3");
        Inventory3Pos = Inventory3.transform.position;
        Inventory4 = GameObject.Find("Inventory4");
        Inventory4Pos = Inventory4.transform.position;

        _animBrick1 = GameObject.Find("Brick1Item").GetComponent<Animator>();
        _animBrick2 = GameObject.Find("Brick2Item").GetComponent<Animator>();
        _animBrick3 = GameObject.Find("Brick3Item").GetComponent<Animator>();
        _animBrick4 = GameObject.Find("Brick4Item").GetComponent<Animator>();

        Box = GameObject.Find("Box");
        WeightBrick = GameObject.Find("WeightBrick");

        BoxPos = Box.transform.position;
        WeightBrickPos = WeightBrick.transform.position;
        // Reset here, so every load starts with Box at y 1.5 and WeightBrick at y 4.5.
        BrickCount = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // The cursor as a Vector2, so the Contains tests below check it at z = 0.
        Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        bool brick1item = Brick1Item.GetComponent<SpriteRenderer>().bounds.Contains(mousePosition);
        bool brick2item = Brick2Item.GetComponent<SpriteRenderer>().bounds.Contains(mousePosition);
        bool brick3item = Brick3Item.GetComponent<SpriteRenderer>().bounds.Contains(mousePosition);
        bool brick4item = Brick4Item.GetComponent<SpriteRenderer>().bounds.Contains(mousePosition);
        // Pickup requires timeScale exactly 1: it plays the pick sound, starts the pick animation
        // and calls OffBrickItem1 one second later. Items 2 to 4 repeat this.
        if (brick1item && Input.GetMouseButtonDown(0) && Time.timeScale == 1)
        {
            EgyptSourceDoors.clip = BrickPick;
            EgyptSourceDoors.Play();
            _animBrick1.SetBool("_brick1pick", true);
            Invoke("OffBrickItem1", 1f);
        }

        if (brick2item && Input.GetMouseButtonDown(0) && Time.timeScale == 1)
        {
            EgyptSourceDoors.clip = BrickPick;
            EgyptSourceDoors.Play();
            _animBrick2.SetBool("_brick2pick", true);
            Invoke("OffBrickItem2", 1f);
        }

        if (brick3item && Input.GetMouseButtonDown(0) && Time.timeScale == 1)
        {
            EgyptSourceDoors.clip = BrickPick;
            EgyptSourceDoors.Play();
            _animBrick3.SetBool("_brick3pick", true);
            Invoke("OffBrickItem3", 1f);
        }

        if (brick4item && Input.GetMouseButtonDown(0) && Time.timeScale == 1)
        {
            EgyptSourceDoors.clip = BrickPick;
            EgyptSourceDoors.Play();
            _animBrick4.SetBool("_brick4pick", true);
            Invoke("OffBrickItem4", 1f);
        }

        bool brick1 = Brick1.GetComponent<SpriteRenderer>().bounds.Contains(mousePosition);
        bool brick2 = Brick2.GetComponent<SpriteRenderer>().bounds.Contains(mousePosition);
        bool brick3 = Brick3.GetComponent<SpriteRenderer>().bounds.Contains(mousePosition);
        bool brick4 = Brick4.GetComponent<SpriteRenderer>().bounds.Contains(mousePosition);

        //1
        if (brick1) { if (Input.GetMouseButtonDown(0)) { follow1 = true; } } if (Input.GetMouseButtonUp(0)) { follow1 = false; }

        // A press inside the brick starts the drag and any release ends it; while dragging, the
        // brick follows the cursor at z 0.
        if (follow1) { Brick1.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f); }

        if (follow1 == false)
        {
            // Without a drag the brick is put back at its slot on every frame.
            Brick1.transform.position = Inventory1Pos;
        }
        //2
        if (brick2) { if (Input.GetMouseButtonDown(0)) { follow2 = true; } } if (Input.GetMouseButtonUp(0)) { follow2 = false; }

        if (follow2) { Brick2.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f); }

        if (follow2 == false)
        {
            Brick2.transform.position = Inventory2Pos;
        }

        //3
        if (brick3) { if (Input.GetMouseButtonDown(0)) { follow3 = true; } } if (Input.GetMouseButtonUp(0)) { follow3 = false; }

        if (follow3) { Brick3.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f); }

        if (follow3 == false)
        {
            Brick3.transform.position = Inventory3Pos;
        }
        //4
        if (brick4) { if (Input.GetMouseButtonDown(0)) { follow4 = true; } } if (Input.GetMouseButtonUp(0)) { follow4 = false; }

        if (follow4) { Brick4.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f); }

        if (follow4 == false)
        {
            Brick4.transform.position = Inventory4Pos;
        }

        // Each count raises Box by one unit and lowers WeightBrick by one, keeping their x: count
        // 0 gives 1.5 and 4.5, and count 2 gives 3.5 and 2.5. These run every frame and override
        // any other change to their y.
        if(BrickCount == 0)
        {
            Box.transform.position = new Vector2(Box.transform.position.x, 1.5f);
            WeightBrick.transform.position = new Vector2(WeightBrick.transform.position.x, 4.5f);
        }
        if (BrickCount == 1)
        {
            Box.transform.position = new Vector2(Box.transform.position.x, 2.5f);
            WeightBrick.transform.position = new Vector2(WeightBrick.transform.position.x, 3.5f);
        }
        if (BrickCount == 2)
        {
            Box.transform.position = new Vector2(Box.transform.position.x, 3.5f);
            WeightBrick.transform.position = new Vector2(WeightBrick.transform.position.x, 2.5f);
        }
        if (BrickCount == 3)
        {
            Box.transform.position = new Vector2(Box.transform.position.x, 4.5f);
            WeightBrick.transform.position = new Vector2(WeightBrick.transform.position.x, 1.5f);
        }
        // Count 4 sets the final heights of 5.5 and 0.5 once, marks OpenDoors and schedules
        // PlayLevelFinish 0.1 s later.
        if (BrickCount == 4 && OpenDoors == false)
        {
            Box.transform.position = new Vector2(Box.transform.position.x, 5.5f);
            WeightBrick.transform.position = new Vector2(WeightBrick.transform.position.x, 0.5f);
            OpenDoors = true;
            Invoke("PlayLevelFinish", 0.1f);
        }


        //Doors
        bool doors = Doors.GetComponent<SpriteRenderer>().bounds.Contains(mousePosition);
        // The door click needs OpenDoors, timeScale 1 and a press inside the door sprite; it plays
        // the door clip, triggers the open animation, shows the arrow and moves NextLevel a second
        // later.
        if (doors && OpenDoors && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            EgyptSourceDoors.clip = EgyptDoorClip;
            EgyptSourceDoors.Play();
            _animDoors.SetBool("_doorsOpen", true);
            Arrow.SetActive(true);
            Invoke("NextLevelPos", 1f);
        }

        //NextLevel

        bool goNext = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mousePosition);

        // Clicking inside the NextLevel sprite's bounds with timeScale 1 calls GoNext, wherever
        // the sprite currently sits.
        if (goNext) { if (Input.GetMouseButtonDown(0) && Time.timeScale == 1) { GoNext(); } }
    }

    void NextLevelPos()
    {
        // Moves NextLevel to the world origin, one second after the doors open.
        NextLevel.transform.position = new Vector2(0, 0);
    }

    void PlayLevelFinish()
    {
        // Plays the finish clip and sets BrickCount to 5, so no height branch runs afterward and
        // Box and WeightBrick keep their last heights.
        EgyptSourceDoors.clip = LevelFinish;
        EgyptSourceDoors.Play();
        BrickCount = 5;
    }

    void OffBrickItem1()
    {
        // Moves the item to y = -100 before deactivating it, then enables the draggable brick,
        // which Update snaps to Inventory1Pos on the next frame.
        Brick1Item.transform.position = new Vector2(0, -100);
        Brick1Item.SetActive(false);
        Brick1.SetActive(true);
    }

    void OffBrickItem2()
    {
        Brick2Item.transform.position = new Vector2(0, -100);
        Brick2Item.SetActive(false);
        Brick2.SetActive(true);
    }

    void OffBrickItem3()
    {
        Brick3Item.transform.position = new Vector2(0, -100);
        Brick3Item.SetActive(false);
        Brick3.SetActive(true);
    }

    void OffBrickItem4()
    {
        Brick4Item.transform.position = new Vector2(0, -100);
        Brick4Item.SetActive(false);
        Brick4.SetActive(true);
    }

}
