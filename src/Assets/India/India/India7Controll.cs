/*
 * Runs a balance puzzle with six draggable items and a scale. The trigger scripts write per-item
 * flags into the public fields. Update sums those flags into Trigger1Count and Trigger2Count,
 * tilts the scale's Animator from their comparison, and detects the win. It then handles mouse
 * dragging of each item. After the win, OffItems clears the board, the doors accept a click, and
 * clicking NextLevel saves India7 in PlayerPrefs and loads India8.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class India7Controll : MonoBehaviour, ILevelControll
{


    /// <summary>
    /// The six draggable items, found by name in Start; OffItems moves each one to x = -100.
    /// </summary>
    GameObject Gold1;

    GameObject Gold2;

    GameObject BlueDiamond1;

    GameObject BlueDiamond2;

    GameObject RedDiamond1;

    GameObject RedDiamond2;

    /// <summary>
    /// Drag state per item. It is set by a press on the item's sprite and cleared by any
    /// left-button release.
    /// </summary>
    bool Gold1Follow;
    bool Gold2Follow;
    bool BlueDiamond1Follow;
    bool BlueDiamond2Follow;
    bool RedDiamond1Follow;
    bool RedDiamond2Follow;

    GameObject Vaga;
    Animator _animVaga;

    /// <summary>
    /// Written by the item trigger scripts. Each *Int is 1 while its item overlaps that trigger.
    /// Each OnVaga bool holds the result of the item's latest trigger enter or exit.
    /// </summary>
    public int Gold1Trigger1Int;
    public int Gold1Trigger2Int;
    public bool Gold1OnVaga;
    public int Gold2Trigger1Int;
    public int Gold2Trigger2Int;
    public bool Gold2OnVaga;
    public int BlueDiamond1Trigger1Int;
    public int BlueDiamond1Trigger2Int;
    public bool Blue1OnVaga;
    public int BlueDiamond2Trigger1Int;
    public int BlueDiamond2Trigger2Int;
    public bool Blue2OnVaga;
    public int RedDiamond1Trigger1Int;
    public int RedDiamond1Trigger2Int;
    public bool Red1OnVaga;
    public int RedDiamond2Trigger1Int;
    public int RedDiamond2Trigger2Int;
    public bool Red2OnVaga;
    /// <summary>
    /// Recomputed every Update as the sum of six 0 or 1 flags, so each count ranges from 0 to 6.
    /// </summary>
    public int Trigger1Count;
    public int Trigger2Count;

    /// <summary>
    /// Set once the scale is balanced with all items on it; it gates the door click.
    /// </summary>
    public bool OpenDoors;
    Animator _animDoorLeft;
    Animator _animDoorRight;
    GameObject Doors;
    GameObject NextLevel;
    GameObject Arrow;
    AudioClip LevelFinish;

    AudioSource IndiaMainSource;
    AudioClip IndiaDoorClip;

    public void GoNext()
    {
        PlayerPrefs.SetInt("India7",1);
        SceneManager.LoadScene("India8");
    }

    /// <summary>
    /// Each named object must be active at startup for Find to return it. Arrow is found first and
    /// then hidden.
    /// </summary>
    void Start()
    {
        //Sounds
        IndiaDoorClip = Resources.Load<AudioClip>("Audio/Sound/India/IndiaDoors");
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");

        IndiaMainSource = GameObject.Find("IndiaMainSource").GetComponent<AudioSource>();

        NextLevel = GameObject.Find("NextLevel");
        _animDoorLeft = GameObject.Find("DoorLeft").GetComponent<Animator>();
        _animDoorRight = GameObject.Find("DoorRight").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);

        Gold1 = GameObject.Find("Gold1");
        Gold2 = GameObject.Find("Gold2");
        BlueDiamond1 = GameObject.Find("BlueDiamond1");
        BlueDiamond2 = GameObject.Find("BlueDiamond2");
        RedDiamond1 = GameObject.Find("RedDiamond1");
        RedDiamond2 = GameObject.Find("RedDiamond2");
        Vaga = GameObject.Find("Vaga");

        _animVaga=GameObject.Find("Vaga").GetComponent<Animator>();

    }
    void Update()
    {


        // Example: Gold1, Blue1 and Red1 on Trigger1 give Trigger1Count 3, and the other three on
        // Trigger2 give Trigger2Count 3.
        Trigger1Count = Gold1Trigger1Int + Gold2Trigger1Int + RedDiamond1Trigger1Int + RedDiamond2Trigger1Int + BlueDiamond1Trigger1Int + BlueDiamond2Trigger1Int;
        Trigger2Count = Gold1Trigger2Int + Gold2Trigger2Int + RedDiamond1Trigger2Int + RedDiamond2Trigger2Int + BlueDiamond1Trigger2Int + BlueDiamond2Trigger2Int;

        // The win needs three flags per side and all six OnVaga bools true. The OpenDoors == false
        // term makes this fire once, so the finish clip plays once and OffItems is scheduled once.
        if (Trigger1Count == 3 && Trigger2Count == 3 && Gold1OnVaga==true && Gold2OnVaga==true && Blue1OnVaga==true && Blue2OnVaga==true && Red1OnVaga==true && Red2OnVaga==true && OpenDoors==false)
        {
            IndiaMainSource.clip = LevelFinish;
            IndiaMainSource.Play();
            OpenDoors = true;
            Invoke("OffItems",1);
            
        }

        // Exactly one of the three branches matches. Each sets its own bool and clears the other
        // two, so the Animator sees a single tilt. Example: counts 4 and 2 give _left, 2 and 4
        // give _right, and 0 and 0 give _middle.
        if(Trigger1Count>Trigger2Count)
        {
            _animVaga.SetBool("_left",true);
            _animVaga.SetBool("_right",false);
            _animVaga.SetBool("_middle",false);
        }
        if(Trigger1Count<Trigger2Count)
        {
            _animVaga.SetBool("_right",true);
            _animVaga.SetBool("_left",false);
            _animVaga.SetBool("_middle",false);
        }
        if(Trigger1Count==Trigger2Count)
        {
            _animVaga.SetBool("_middle",true);
            _animVaga.SetBool("_right",false);
            _animVaga.SetBool("_left",false);
        }

        var MousePos = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);

        //Gold1
        if (Gold1.GetComponent<SpriteRenderer>().bounds.Contains(MousePos) && Time.timeScale == 1f)
        {
            if (Input.GetMouseButtonDown(0))
            {
                Gold1Follow = true;
            }
        }
        // A release anywhere ends the drag, even off the item.
        if (Input.GetMouseButtonUp(0))
        {
            Gold1Follow = false;
        }
        // While dragging, the item is placed at the cursor with z = 0.
        if (Gold1Follow == true)
        {
            Gold1.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        // Otherwise only z is reset to 0, and x and y are kept.
        if (Gold1Follow == false)
        {
            Gold1.transform.position = new Vector3(Gold1.transform.position.x, Gold1.transform.position.y, 0);
        }
        //Gold2
        if (Gold2.GetComponent<SpriteRenderer>().bounds.Contains(MousePos) && Time.timeScale == 1f)
        {
            if (Input.GetMouseButtonDown(0))
            {
                Gold2Follow = true;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            Gold2Follow = false;
        }
        if (Gold2Follow == true)
        {
            Gold2.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        if (Gold2Follow == false)
        {
            Gold2.transform.position = new Vector3(Gold2.transform.position.x, Gold2.transform.position.y, 0);
        }
        //BlueDiamond1
        if (BlueDiamond1.GetComponent<SpriteRenderer>().bounds.Contains(MousePos) && Time.timeScale == 1f)
        {
            if (Input.GetMouseButtonDown(0))
            {
                BlueDiamond1Follow = true;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            BlueDiamond1Follow = false;
        }
        if (BlueDiamond1Follow == true)
        {
            BlueDiamond1.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        if (BlueDiamond1Follow == false)
        {
            BlueDiamond1.transform.position = new Vector3(BlueDiamond1.transform.position.x, BlueDiamond1.transform.position.y, 0);
        }
        //BlueDiamond2
        if (BlueDiamond2.GetComponent<SpriteRenderer>().bounds.Contains(MousePos) && Time.timeScale == 1f)
        {
            if (Input.GetMouseButtonDown(0))
            {
                BlueDiamond2Follow = true;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            BlueDiamond2Follow = false;
        }
        if (BlueDiamond2Follow == true)
        {
            BlueDiamond2.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        if (BlueDiamond2Follow == false)
        {
            BlueDiamond2.transform.position = new Vector3(BlueDiamond2.transform.position.x, BlueDiamond2.transform.position.y, 0);
        }
        //RedDiamond1
        if (RedDiamond1.GetComponent<SpriteRenderer>().bounds.Contains(MousePos) && Time.timeScale == 1f)
        {
            if (Input.GetMouseButtonDown(0))
            {
                RedDiamond1Follow = true;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            RedDiamond1Follow = false;
        }
        if (RedDiamond1Follow == true)
        {
            RedDiamond1.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        if (RedDiamond1Follow == false)
        {
            RedDiamond1.transform.position = new Vector3(RedDiamond1.transform.position.x, RedDiamond1.transform.position.y, 0);
        }
        //RedDiamond2
        if (RedDiamond2.GetComponent<SpriteRenderer>().bounds.Contains(MousePos) && Time.timeScale == 1f)
        {
            if (Input.GetMouseButtonDown(0))
            {
                RedDiamond2Follow = true;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            RedDiamond2Follow = false;
        }
        if (RedDiamond2Follow == true)
        {
            RedDiamond2.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        if (RedDiamond2Follow == false)
        {
            RedDiamond2.transform.position = new Vector3(RedDiamond2.transform.position.x, RedDiamond2.transform.position.y, 0);
        }


        //Next
        if (Doors.GetComponent<SpriteRenderer>().bounds.Contains(MousePos) && OpenDoors && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            IndiaMainSource.clip = IndiaDoorClip;
            IndiaMainSource.Play();
            _animDoorLeft.SetBool("_doorleftOpen", true);
            _animDoorRight.SetBool("_doorrightOpen", true);
            Arrow.SetActive(true);
            Invoke("NextLevelPos", 1f);

        }
        // This check does not test OpenDoors, so NextLevel responds wherever it currently sits.
        if (NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(MousePos) && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            GoNext();
        }
    }
    void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0, 0);
    }
    /// <summary>
    /// Invoked one second after the win. It moves every item and the scale to x = -100.
    /// </summary>
    void OffItems()
    {
        Gold1.transform.position = new Vector2(-100, 0);
        Gold2.transform.position = new Vector2(-100, 0);
        BlueDiamond1.transform.position = new Vector2(-100, 0);
        BlueDiamond2.transform.position = new Vector2(-100, 0);
        RedDiamond1.transform.position = new Vector2(-100, 0);
        RedDiamond2.transform.position = new Vector2(-100, 0);
        Vaga.transform.position = new Vector2(-100, 0);
    }
}
