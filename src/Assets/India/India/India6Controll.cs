/*
 * Runs a scene where clicking the clock or paper item toggles its close-up, clicking the clock
 * hand turns it, and clicking open doors leads on. Start caches objects by name and hides the
 * close-ups and arrow. Update hit-tests the world-space mouse against sprite bounds each frame.
 * OpenDoors gates the door click and keeps both close-ups hidden once it is true.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class India6Controll : MonoBehaviour, ILevelControll
{

    GameObject ClockBoard;
    GameObject Paper;
    GameObject ClockItem;
    int ClockInput;
    GameObject PaperItem;
    int PaperInput;
    GameObject ClockArrow;

    /// <summary>
    /// Only read in this class: when true, the doors accept a click and both close-ups are forced
    /// off.
    /// </summary>
    public bool OpenDoors;
    Animator _animDoorLeft;
    Animator _animDoorRight;
    GameObject Doors;
    GameObject NextLevel;
    GameObject Arrow;
    AudioClip LevelFinish;
    AudioClip PickItem;

    AudioSource IndiaMainSource;
    AudioClip IndiaDoorClip;

    public void GoNext()
    {
        PlayerPrefs.SetInt("India6",1);
        SceneManager.LoadScene("India7");
    }
    /// <summary>
    /// Find returns only active objects, so ClockBoard, Paper and Arrow are looked up before they
    /// are deactivated. A missing name makes later calls throw.
    /// </summary>
    void Start()
    {
        //Sounds
        IndiaDoorClip = Resources.Load<AudioClip>("Audio/Sound/India/IndiaDoors");
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        PickItem = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");


        IndiaMainSource = GameObject.Find("IndiaMainSource").GetComponent<AudioSource>();

        NextLevel = GameObject.Find("NextLevel");
        _animDoorLeft = GameObject.Find("DoorLeft").GetComponent<Animator>();
        _animDoorRight = GameObject.Find("DoorRight").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);
        ClockArrow=GameObject.Find("ClockArrow");
        PaperItem=GameObject.Find("PaperItem");
        ClockItem=GameObject.Find("ClockItem");
        ClockBoard=GameObject.Find("ClockBoard");
        ClockBoard.SetActive(false);
        Paper=GameObject.Find("Paper");
        Paper.SetActive(false);
    }
    void Update()
    {

        var MousePos = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);

        //Clock
        if (ClockItem.GetComponent<SpriteRenderer>().bounds.Contains(MousePos) && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            IndiaMainSource.clip = PickItem;
            IndiaMainSource.Play();
            ClockInput++;
            ClockBoard.SetActive(true);
        }
        // Example: the first click raises ClockInput to 1 and shows the board. The second click
        // raises it to 2, then this check resets it to 0 and hides the board in the same frame, so
        // clicks alternate between shown and hidden.
        if (ClockInput > 1)
        {
            ClockInput = 0;
            ClockBoard.SetActive(false);
        }

        //Paper
        if (PaperItem.GetComponent<SpriteRenderer>().bounds.Contains(MousePos) && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            IndiaMainSource.clip = PickItem;
            IndiaMainSource.Play();
            PaperInput++;
            Paper.SetActive(true);
        }
        if (PaperInput > 1)
        {
            PaperInput = 0;
            Paper.SetActive(false);
        }

        //ClockArrow
        if(ClockArrow.GetComponent<SpriteRenderer>().bounds.Contains(MousePos) && Input.GetMouseButtonDown(0))
        {
            // Each click turns the hand 15 degrees clockwise about z, so 24 clicks make a full
            // turn. Unlike the other checks, this one does not test Time.timeScale.
            ClockArrow.transform.Rotate(Vector3.forward * -15);
        }

        //Next
        if (Doors.GetComponent<SpriteRenderer>().bounds.Contains(MousePos) && OpenDoors && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            IndiaMainSource.clip = IndiaDoorClip;
            IndiaMainSource.Play();
            _animDoorLeft.SetBool("_doorleftOpen", true);
            _animDoorRight.SetBool("_doorrightOpen", true);
            Arrow.SetActive(true);
            // NextLevel is moved to the origin one second later, while the doors animate.
            Invoke("NextLevelPos", 1f);
        }
        if (NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(MousePos) && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            GoNext();
        }
        // Runs after the click checks, so it overrides a close-up opened earlier in the same
        // frame.
        if (OpenDoors)
        {
            ClockBoard.SetActive(false);
            Paper.SetActive(false);

        }
    }
    void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0, 0);
    }
}
