/*
 * Runs a drag-and-place level. Each frame it converts the mouse to world space and lets Body,
 * Sword, RightHand, LeftHand and Helmet be dragged by pressing over them, releasing on any
 * mouse-up. When all five pieces are inactive, it plays the finish clip; one second later GoFinish
 * disables ItemTriggers and sets OpenDoors. Clicking Doors then plays the door sound, animates
 * them and shows Arrow, and a second later NextLevel moves to the origin. Clicking NextLevel saves
 * progress and loads the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Japan2Controll : MonoBehaviour, ILevelControll
{
    GameObject Body;
    GameObject Sword;
    GameObject RightHand;
    GameObject LeftHand;
    GameObject Helmet;
    GameObject ItemTriggers;
    /// <summary>
    /// These are per-piece drag flags. Several can be true at once if pieces overlap under one
    /// mouse-down, and those pieces then move together.
    /// </summary>
    bool followBody;
    bool followSword;
    bool followRightHand;
    bool followLeftHand;
    bool followHelmet;
    //---------------------------------------------------------
    public bool OpenDoors; //open the doors to go to the next level when the player places all the items
    Animator _animDoors;
    GameObject Doors;
    GameObject NextLevel;
    GameObject Arrow;
    AudioClip LevelFinish;
    AudioSource JapanMainSource;
    AudioClip JapanDoor;
    //---------------------------------------------------------
    public void GoNext()
    {
        // Marks this level done under the key Japan2 and loads JapanLevel3.
        PlayerPrefs.SetInt("Japan2", 1);
        SceneManager.LoadScene("JapanLevel3");
    }
    //---------------------------------------------------------
    void Start()
    {
        // Doors and Arrow are looked up before Arrow is hidden, since GameObject.Find skips
        // inactive objects. Every name here must exist in the scene.
        JapanDoor = Resources.Load<AudioClip>("Audio/Sound/Japan/JapanDoor");
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        JapanMainSource = GameObject.Find("JapanMainSource").GetComponent<AudioSource>();
        NextLevel = GameObject.Find("NextLevel");
        _animDoors = GameObject.Find("Doors").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);
        //---------------------------------------------------------------
        Body = GameObject.Find("Body");
        Sword = GameObject.Find("Sword");
        RightHand = GameObject.Find("RightHand");
        LeftHand = GameObject.Find("LeftHand");
        Helmet = GameObject.Find("Helmet");
        // Cached here so that GoFinish can deactivate it later.
        ItemTriggers = GameObject.Find("ItemTriggers");
    }

    void Update()
    {
        //calculate mouse position
        Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        //--------------------------------------------------
        bool TouchBody = Body.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        // The press must begin inside the piece's sprite bounds while timeScale is exactly 1.
        if (TouchBody && Time.timeScale == 1f)
        {
            if (Input.GetMouseButtonDown(0))//mouse click Down (Onlyonce)
            {
                followBody = true;
            }
        }
        // Any mouse-up ends the drag, even away from the piece.
        if (Input.GetMouseButtonUp(0))
        {
            followBody = false;
        }

        if (followBody)
        {
            // z is forced to 0 because ScreenToWorldPoint keeps the camera's z.
            Body.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f);
        }

        if (!followBody)
        {
            // Rewrites the resting position with z = 0; x and y are unchanged.
            Body.transform.position = new Vector3(Body.transform.position.x, Body.transform.position.y, 0f);
        }
        //--------------------------------------------------
        bool TouchSword = Sword.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        // Sword, RightHand, LeftHand and Helmet repeat the Body drag steps, each with its own
        // flag.
        if (TouchSword && Time.timeScale == 1f)
        {
            if (Input.GetMouseButtonDown(0))//mouse click Down (Onlyonce)
            {
                followSword = true;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            followSword = false;
        }

        if (followSword)
        {
            Sword.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f);
        }

        if (!followSword)
        {
            Sword.transform.position = new Vector3(Sword.transform.position.x, Sword.transform.position.y, 0f);
        }
        //--------------------------------------------------
        bool TouchRightHand = RightHand.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        if (TouchRightHand && Time.timeScale == 1f)
        {
            if (Input.GetMouseButtonDown(0))//mouse click Down (Onlyonce)
            {
                followRightHand = true;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            followRightHand = false;
        }

        if (followRightHand)
        {
            RightHand.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f);
        }

        if (!followRightHand)
        {
            RightHand.transform.position = new Vector3(RightHand.transform.position.x, RightHand.transform.position.y, 0f);
        }
        //--------------------------------------------------
        bool TouchLeftHand = LeftHand.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        if (TouchLeftHand && Time.timeScale == 1f)
        {
            if (Input.GetMouseButtonDown(0))//mouse click Down (Onlyonce)
            {
                followLeftHand = true;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            followLeftHand = false;
        }

        if (followLeftHand)
        {
            LeftHand.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f);
        }

        if (!followLeftHand)
        {
            LeftHand.transform.position = new Vector3(LeftHand.transform.position.x, LeftHand.transform.position.y, 0f);
        }
        //--------------------------------------------------
        bool TouchHelmet = Helmet.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        if (TouchHelmet && Time.timeScale == 1f)
        {
            if (Input.GetMouseButtonDown(0))//mouse click Down (Onlyonce)
            {
                followHelmet = true;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            followHelmet = false;
        }

        if (followHelmet)
        {
            Helmet.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f);
        }

        if (!followHelmet)
        {
            Helmet.transform.position = new Vector3(Helmet.transform.position.x, Helmet.transform.position.y, 0f);
        }
        //------------------------------------------------------
        if (Body.activeInHierarchy == false && Helmet.activeInHierarchy == false && RightHand.activeInHierarchy == false && LeftHand.activeInHierarchy == false && Sword.activeInHierarchy == false)
        {
            // Reached when all five pieces are inactive. Body is reactivated at x = -100, which
            // makes the test false next frame, so the clip plays and GoFinish is scheduled only
            // once.
            Body.transform.position = new Vector2(-100f, 0f);
            Body.SetActive(true);
            JapanMainSource.clip = LevelFinish;
            JapanMainSource.Play();
            Invoke("GoFinish", 1f);
        }
        //------------------------------------------------------
        bool TouchDoors = Doors.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);

        // Doors react only after GoFinish has set OpenDoors.
        if (TouchDoors && OpenDoors && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            JapanMainSource.clip = JapanDoor;
            JapanMainSource.Play();
            _animDoors.SetBool("_doorsOpen", true);
            Arrow.SetActive(true);
            Invoke("NextLevelPos", 1f);
        }

        bool TouchNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);

        // NextLevel is tested wherever it sits; NextLevelPos is what moves it to the origin.
        if (TouchNextLevel == true && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            GoNext();
        }
    }

    void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0f, 0f);
    }
    /// <summary>
    /// Runs one second after completion. It turns off the ItemTriggers object and lets the doors be
    /// opened.
    /// </summary>
    void GoFinish()
    {
        ItemTriggers.SetActive(false);
        OpenDoors = true;
    }
}
