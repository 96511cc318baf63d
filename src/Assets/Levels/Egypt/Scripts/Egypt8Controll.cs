/*
 * Runs a map-assembly level with five draggable pieces. For each piece, Update sets a follow flag
 * when the mouse is pressed on its sprite and clears the flag on any release. While the flag is
 * set, the piece tracks the cursor. Update then handles the doors and NextLevel clicks. Finally,
 * it watches for the moment when all five piece objects are inactive. At that point it sets
 * OpenDoors, plays the finish sound and hides the map one second later. From then on, clicking the
 * doors animates them open, shows the arrow and moves NextLevel to the origin, where a click saves
 * progress and loads the next scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Egypt8Controll : MonoBehaviour, ILevelControll {

    /// <summary>
    /// Set only when every piece object has gone inactive; door clicks do nothing before that.
    /// </summary>
    public bool OpenDoors;

    private Animator _animDoors;
    private GameObject Doors;

    private GameObject NextLevel;
    private GameObject Arrow;
    //--------------------
    private GameObject Slice1Item;
    private GameObject Slice2Item;
    private GameObject Slice3Item;
    private GameObject Slice4Item;
    private GameObject Slice5Item;

    /// <summary>
    /// True while piece 1 is being dragged. If a press lands where pieces overlap, several flags
    /// are set and all those pieces follow the cursor.
    /// </summary>
    private bool follow1;
    private bool follow2;
    private bool follow3;
    private bool follow4;
    private bool follow5;
    /// <summary>
    /// Hidden by MapOff one second after the puzzle is completed.
    /// </summary>
    private GameObject  Map;


    //-----=_Sounds_=---------------

    private AudioClip LevelFinish;
    private AudioClip EgyptDoorClip;
    private AudioSource EgyptSourceDoors;
    //-----------------------------


    public void GoNext() {
        PlayerPrefs.SetInt("Egypt8", 1);
        SceneManager.LoadScene("Egypt9");
    }

    void Start() {
        //-------------=_Sound_=--------------

        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        EgyptDoorClip = Resources.Load<AudioClip>("Audio/Sound/Egypt/EgyptDoors");

        EgyptSourceDoors = GameObject.Find("EgyptSourceDoors").GetComponent<AudioSource>();
        //-----------------------------------
        NextLevel = GameObject.Find("NextLevel");
        _animDoors = GameObject.Find("Doors").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        // Found before it is hidden because GameObject.Find does not return inactive objects.
        Arrow.SetActive(false);

        //-------------------
        Map = GameObject.Find("Map");
        // Each piece must be active when the scene loads, or Find returns null and Update fails on
        // it.
        Slice1Item = GameObject.Find("Slice1Item");

        Slice2Item = GameObject.Find("Slice2Item");

        Slice3Item = GameObject.Find("Slice3Item");

        Slice4Item = GameObject.Find("Slice4Item");

        Slice5Item = GameObject.Find("Slice5Item");
    }

    // Update is called once per frame
    void Update() {
        //--------------=collecting pieces=----------------
        // ----------- Mouse --------------
        Vector2 p = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        bool hitSlice1 = Slice1Item.GetComponent<SpriteRenderer>().bounds.Contains(p);

        // A drag starts only when timeScale is exactly 1, so presses while the game is paused or
        // slowed are ignored.
        if (hitSlice1 && Time.timeScale == 1) {
            if (Input.GetMouseButtonDown(0)) {
                follow1 = true;
            }
        }

        // Any release ends the drag, even one away from the piece.
        if (Input.GetMouseButtonUp(0)) {
            follow1 = false;
        }
        if (follow1) {
            // The piece jumps to the cursor's world x and y every frame, with z fixed at 0.
            Slice1Item.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f);
        }
        if (!follow1) {
            // When not dragged, only z is reset to 0. This keeps the piece on the same plane as p,
            // which Bounds.Contains tests at z = 0.
            Slice1Item.transform.position = new Vector3(Slice1Item.transform.position.x, Slice1Item.transform.position.y, 0);
        }
        // ---------------Slice2--------------------
        bool hitSlice2 = Slice2Item.GetComponent<SpriteRenderer>().bounds.Contains(p);

        if (hitSlice2 && Time.timeScale == 1) {
            if (Input.GetMouseButtonDown(0)) {
                follow2 = true;
            }
        }

        if (Input.GetMouseButtonUp(0)) {
            follow2 = false;
        }
        if (follow2) {
            Slice2Item.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f);
        }
        if (!follow2) {
            Slice2Item.transform.position = new Vector3(Slice2Item.transform.position.x, Slice2Item.transform.position.y, 0);
        }

        // ---------------Slice3--------------------
        bool hitSlice3 = Slice3Item.GetComponent<SpriteRenderer>().bounds.Contains(p);

        if (hitSlice3 && Time.timeScale == 1) {
            if (Input.GetMouseButtonDown(0)) {
                follow3 = true;
            }
        }

        if (Input.GetMouseButtonUp(0)) {
            follow3 = false;
        }
        if (follow3) {
            Slice3Item.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f);
        }
        if (!follow3) {
            Slice3Item.transform.position = new Vector3(Slice3Item.transform.position.x, Slice3Item.transform.position.y, 0);
        }
        // ---------------Slice4--------------------
        bool hitSlice4 = Slice4Item.GetComponent<SpriteRenderer>().bounds.Contains(p);

        if (hitSlice4 && Time.timeScale == 1) {
            if (Input.GetMouseButtonDown(0)) {
                follow4 = true;
            }
        }

        if (Input.GetMouseButtonUp(0)) {
            follow4 = false;
        }
        if (follow4) {
            Slice4Item.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f);
        }
        if (!follow4) {
            Slice4Item.transform.position = new Vector3(Slice4Item.transform.position.x, Slice4Item.transform.position.y, 0);
        }
        // ---------------Slice5--------------------
        bool hitSlice5 = Slice5Item.GetComponent<SpriteRenderer>().bounds.Contains(p);

        if (hitSlice5 && Time.timeScale == 1) {
            if (Input.GetMouseButtonDown(0)) {
                follow5 = true;
            }
        }

        if (Input.GetMouseButtonUp(0)) {
            follow5 = false;
        }
        if (follow5) {
            Slice5Item.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f);
        }
        if (!follow5) {
            Slice5Item.transform.position = new Vector3(Slice5Item.transform.position.x, Slice5Item.transform.position.y, 0);
        }
        //--------------------------------------------------------
        bool hitDoors = Doors.GetComponent<SpriteRenderer>().bounds.Contains(p);
        // Needs OpenDoors, an unpaused game and a fresh press on the door sprite.
        if (hitDoors && OpenDoors && Time.timeScale == 1 && Input.GetMouseButtonDown(0)) {
            //sound-----------
            EgyptSourceDoors.clip = EgyptDoorClip;
            EgyptSourceDoors.Play();
            //----------------
            _animDoors.SetBool("_doorsOpen", true);
            Arrow.SetActive(true);
            // NextLevel moves to the origin one second later, which is what makes the click test
            // below reachable.
            Invoke("NextLevelPos", 1);
        }
        bool hitNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(p);
        // Unlike the doors, this test has no timeScale check; NextLevel's position alone decides
        // whether it can be hit.
        if (hitNextLevel && Input.GetMouseButtonDown(0)) {
            GoNext();
        }
        //------------------------------------------------------
        if (!Slice1Item.activeInHierarchy && !Slice2Item.activeInHierarchy && !Slice3Item.activeInHierarchy && 
            !Slice4Item.activeInHierarchy && !Slice5Item.activeInHierarchy
            ) {
            // Reached when all five pieces are inactive, which means the map is complete.
            OpenDoors = true;
            // The map stays visible for one more second before MapOff hides it.
            Invoke("MapOff", 1);
            // Reactivating Slice1Item at (-100, 0) makes the all-inactive test false from the next
            // frame. As a result, OpenDoors, the Invoke and the finish sound run once instead of
            // every frame.
            Slice1Item.transform.position = new Vector2(-100, 0);
            Slice1Item.SetActive(true);
            EgyptSourceDoors.clip = LevelFinish;
            EgyptSourceDoors.Play();
        
        }

    }

    void NextLevelPos() {
        // Moves NextLevel to the world origin so the NextLevel click test can find it there.
        NextLevel.transform.position = new Vector2(0, 0);
    }

    void MapOff() {
        // Hides the map.
        Map.SetActive(false);
    }
}
