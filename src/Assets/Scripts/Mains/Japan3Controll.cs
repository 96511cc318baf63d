/*
 * Runs one kitchen level: the player clicks four food objects, each of which plays a pick
 * animation and turns into a draggable item parked in its own inventory slot. Start caches every
 * scene object, sound, sprite and slot position by name. Update reads the cursor in world space
 * each frame, then handles picks, dragging, the plate, the doors and the exit. Once another script
 * raises InputCountItems to 4, the plate changes and the doors become clickable. Clicking the
 * doors moves the NextLevel sprite into place, and clicking that sprite calls GoNext.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Japan3Controll : MonoBehaviour, ILevelControll
{

    /// <summary>
    /// Stores 1 under the PlayerPrefs key "Japan3", then loads the JapanLevel4 scene. Update calls
    /// it when the NextLevel sprite is clicked.
    /// </summary>
    public void GoNext()
    {
        PlayerPrefs.SetInt("Japan3", 1);
        SceneManager.LoadScene("JapanLevel4");
    }

    /// <summary>
    /// Start caches each slot's position once, and that position is where its item rests whenever
    /// it is not dragged. Slot 1 holds the salad item, 2 the Sal item, 3 the chicken item and 4 the
    /// pasta item. Moving a slot object later does not move its rest point.
    /// </summary>
    private GameObject Inventory1;
    private Vector2 Inventory1Pos;
    private GameObject Inventory2;
    private Vector2 Inventory2Pos;
    private GameObject Inventory3;
    private Vector2 Inventory3Pos;
    private GameObject Inventory4;
    private Vector2 Inventory4Pos;

    //Animations
    private Animator _animCkicken;
    private Animator _animPasta;
    private Animator _animSal;
    private Animator _animSalat;

    //Object to Animation
    private GameObject Salat;
    /// <summary>
    /// These are the clickable scene objects. Each is swapped for its matching item one second
    /// after it is clicked.
    /// </summary>
    private GameObject Sal;
    private GameObject Chicken;
    private GameObject Pasta;

    //Instansiate Items
    private GameObject SalatItem;
    private GameObject SalItem;
    private GameObject ChickenItem;
    private GameObject PastaItem;
    //Follow scripts
    private bool followSalatItem = false;
    /// <summary>
    /// Each flag is true from a mouse press inside that item's bounds until the next mouse release
    /// anywhere.
    /// </summary>
    private bool followChikenItem = false;
    private bool followSalItem = false;
    private bool followPastaItem = false;
    //ItemController
    public int InputCountItems = 0;
    //Plate
    private GameObject PlateEmpty;
    private Sprite[] PlateEmptySprite;
    /// <summary>
    /// Public gate for the door click. It is set only by the plate check in Update.
    /// </summary>
    public bool OpenDoors = false;
    //Doors
    private Animator _animDoors;
    private GameObject Doors;
    //NextLevelObj
    private GameObject NextLevel;
    //Arrow
    private GameObject Arrow;

    //Audio
    private AudioClip PickItem;
    private AudioClip LevelFinish;
    /// <summary>
    /// One source plays every sound, so assigning a new clip and calling Play cuts off whatever was
    /// still playing.
    /// </summary>
    private AudioSource JapanMainSource;
    private AudioClip JapanDoor;

    // Use this for initialization
    void Start()
    {


        //AudioSource
        JapanDoor = Resources.Load<AudioClip>("Audio/Sound/Japan/JapanDoor");
        PickItem = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        JapanMainSource = GameObject.Find("JapanMainSource").GetComponent<AudioSource>();
        //AudioSource


        PlateEmptySprite = Resources.LoadAll<Sprite>("Atlas/JapanAtlas/JapanSprites1");

        //NextLevel
        NextLevel = GameObject.Find("NextLevel");
        //NextLevel

        //Doors
        _animDoors = GameObject.Find("Doors").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        // The arrow stays hidden until the doors are opened.
        Arrow.SetActive(false);
        //Doors

        //Plate
        PlateEmpty = GameObject.Find("PlateEmpty");
        //Plate

        //ItemController
        InputCountItems = 0;
        //ItemController

        //OBJ AnimS
        Salat = GameObject.Find("Salat");
        Sal = GameObject.Find("Sal");
        Chicken = GameObject.Find("Chicken");
        Pasta = GameObject.Find("Pasta");

        _animCkicken = GameObject.Find("Chicken").GetComponent<Animator>();
        _animPasta = GameObject.Find("Pasta").GetComponent<Animator>();
        _animSal = GameObject.Find("Sal").GetComponent<Animator>();
        _animSalat = GameObject.Find("Salat").GetComponent<Animator>();
        //OBJ AnimS

        //Spawner Odjects

        SalatItem = GameObject.Find("SalatItem");
        SalItem = GameObject.Find("SalItem");
        ChickenItem = GameObject.Find("ChickenItem");
        PastaItem = GameObject.Find("PastaItem");


        // Items start hidden; only the Off* methods show them. Update keeps testing their bounds
        // and moving them even while they are hidden.
        SalatItem.SetActive(false);
        SalItem.SetActive(false);
        ChickenItem.SetActive(false);
        PastaItem.SetActive(false);



        //Spawner Odjects






        //Basket
        Inventory1 = GameObject.Find("Inventory1");
        Inventory1Pos = Inventory1.transform.position;

        Inventory2 = GameObject.Find("Inventory2");
        Inventory2Pos = Inventory2.transform.position;

        Inventory3 = GameObject.Find("Inventory3");
        Inventory3Pos = Inventory3.transform.position;


        Inventory4 = GameObject.Find("Inventory4");
        Inventory4Pos = Inventory4.transform.position;
        //Basket





    }

    // Update is called once per frame
    void Update()
    {
        //MouseCoods
        Vector2 mousePos2D = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        //MouseCoods



        //ObjComponent
        var SalBounds = Sal.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D);
        // The bounds tests compare the world-space sprite box with the cursor. mousePos2D drops
        // the z value, so only x and y matter.
        var ChickenBounds = Chicken.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D);
        var SalatBounds = Salat.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D);
        var PastaBounds = Pasta.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D);
        //ObjComponent



        //AnimationOnPick
        if (SalatBounds && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            // Clicks count only while Time.timeScale is exactly 1, so nothing is picked while time
            // is scaled. The one-second Invoke lets the pick animation play before OffSalat swaps
            // in the item. Each further click within that second queues another call.
            JapanMainSource.clip = PickItem;
            JapanMainSource.Play();
            _animSalat.SetBool("_salatPick", true);
            Invoke("OffSalat", 1);

        }

        if (ChickenBounds && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            JapanMainSource.clip = PickItem;
            JapanMainSource.Play();
            _animCkicken.SetBool("_chickenPick", true);
            Invoke("OffChiken", 1);

        }

        if (SalBounds && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            JapanMainSource.clip = PickItem;
            JapanMainSource.Play();
            _animSal.SetBool("_salPick", true);
            Invoke("OffSal", 1);

        }

        if (PastaBounds && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            JapanMainSource.clip = PickItem;
            JapanMainSource.Play();
            _animPasta.SetBool("_pastaPick", true);
            Invoke("OffPasta", 1);

        }
        //AnimationOnPick



        //FollowScripts
        //Boundsc
        var SalItemBounds = SalItem.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D);
        var ChickenItemBounds = ChickenItem.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D);
        var SalatItemBounds = SalatItem.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D);
        var PastaItemBounds = PastaItem.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D);
        //Boundsc

        if (SalItemBounds)
        {
            // A press must start inside the item's bounds to begin a drag, but a release anywhere
            // ends it. Each item is checked on its own, so a press where items overlap drags all
            // of them together. Dragging ignores timeScale.
            if (Input.GetMouseButtonDown(0))
            {
                followSalItem = true;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            followSalItem = false;
        }

        if (followSalItem)
        {
            // The item follows the cursor's world x and y, with z forced to 0.
            SalItem.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        if (!followSalItem)
        {
            // The item is pinned to its slot every frame while not dragged, so releasing the mouse
            // snaps it straight back.
            SalItem.transform.position = Inventory2Pos;
        }


        if (ChickenItemBounds)
        {
            if (Input.GetMouseButtonDown(0))
            {
                followChikenItem = true;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            followChikenItem = false;
        }

        if (followChikenItem)
        {
            ChickenItem.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        if (!followChikenItem)
        {
            ChickenItem.transform.position = Inventory3Pos;
        }



        if (SalatItemBounds)
        {
            if (Input.GetMouseButtonDown(0))
            {
                followSalatItem = true;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            followSalatItem = false;
        }

        if (followSalatItem)
        {
            SalatItem.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        if (!followSalatItem)
        {
            SalatItem.transform.position = Inventory1Pos;
        }


        if (PastaItemBounds)
        {
            if (Input.GetMouseButtonDown(0))
            {
                followPastaItem = true;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            followPastaItem = false;
        }

        if (followPastaItem)
        {
            PastaItem.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        if (!followPastaItem)
        {
            PastaItem.transform.position = Inventory4Pos;
        }
        //FollowScripts




        //Doors
        var DoorsBounds = Doors.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D);

        // Door clicks do nothing until OpenDoors is true. Each click then replays the door sound
        // and queues another NextLevelPos.
        if (DoorsBounds)
        {
            if (OpenDoors && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
            {
                JapanMainSource.clip = JapanDoor;
                JapanMainSource.Play();
                _animDoors.SetBool("_doorsOpen", true);
                Arrow.SetActive(true);
                // After a one-second delay, NextLevelPos moves the exit sprite to the world
                // origin.
                Invoke("NextLevelPos", 1);

            }
        }

        var NextLevelBounds = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D);
        // The OpenDoors gate does not apply here. Whether the exit can be clicked depends only on
        // where the NextLevel sprite sits, which is changed when NextLevelPos moves it.
        if (NextLevelBounds && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            GoNext();
        }

        //Doors





        //PlateControll
        if (InputCountItems == 4)
        {
            // InputCountItems is public and is only zeroed in this class. When it equals 4, the
            // plate shows the sprite at index 37 of the loaded atlas and the finish sound plays.
            // The count is then bumped to 5, so this block fires once: 3 to 4 triggers it, and the
            // next frame sees 5 and skips it. Finally the doors are unlocked.
            PlateEmpty.GetComponent<SpriteRenderer>().sprite = PlateEmptySprite[37];
            JapanMainSource.clip = LevelFinish;
            JapanMainSource.Play();
            InputCountItems = 5;
            OpenDoors = true;
        }
        //PlateControll
    }


    void NextLevelPos()
    {
        // Places the exit sprite at the world origin.
        NextLevel.transform.position = new Vector2(0, 0);
    }



    void OffChiken()
    {
        // Hides the picked object and moves it to x = -100, taking the bounds that Update still
        // tests every frame away from the play area. Then it reveals the chicken item, which
        // Update pins to slot 3.
        Chicken.SetActive(false);
        Chicken.transform.position = new Vector2(-100, 0);
        ChickenItem.SetActive(true);
    }


    void OffSalat()
    {
        // Same swap for the salad, whose item rests in slot 1.
        Salat.SetActive(false);
        Salat.transform.position = new Vector2(-100, 0);
        SalatItem.SetActive(true);
    }

    void OffSal()
    {
        // Same swap for Sal, whose item rests in slot 2.
        Sal.SetActive(false);
        Sal.transform.position = new Vector2(-100, 0);
        SalItem.SetActive(true);
    }

    void OffPasta()
    {
        // Same swap for the pasta, whose item rests in slot 4.
        Pasta.SetActive(false);
        Pasta.transform.position = new Vector2(-100, 0);
        PastaItem.SetActive(true);
    }
}
