/*
 * Runs the India5 room. Clicking the screw plays its pick animation and, half a second later,
 * swaps it for screwItem, which can be dragged and snaps back to its starting slot. ScrewTrigger
 * shows BoardPlay when its object meets Lock. The three button boards set But1 to But3; when all
 * are true the controller plays the finish clip, hides Lock and BoardPlay and enables the doors.
 * Clicking the doors leads to NextLevel and the scene India6. Presses are ignored unless
 * Time.timeScale is exactly 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class India5Controll : MonoBehaviour, ILevelControll
{    
    GameObject Lock;
    GameObject screw;
    GameObject screwItem;
    Animator _screwAnim;

    GameObject BoardPlay;

    bool screwFollow;
    Vector2 screwItemPos;

    /// <summary>
    /// Set to true by ButtonTrigger1Board, ButtonTrigger2Board and ButtonTrigger3Board on their
    /// clicks; nothing shown sets them back to false.
    /// </summary>
    public bool But1;
    public bool But2;
    public bool But3;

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
    /// Stores 1 under the PlayerPrefs key India5 and then loads the scene India6.
    /// </summary>
    public void GoNext()
    {
        PlayerPrefs.SetInt("India5", 1);
        SceneManager.LoadScene("India6");
    }

    void Start()
    {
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

        // BoardPlay is found before it is hidden, since GameObject.Find cannot see inactive
        // objects.
        BoardPlay = GameObject.Find("BoardPlay");
        BoardPlay.SetActive(false);

        // The slot position is read before deactivation; it is where screwItem rests whenever it
        // is not dragged.
        screwItem = GameObject.Find("screwItem");
        screwItemPos = screwItem.transform.position;
        screwItem.SetActive(false);

        screw = GameObject.Find("screw");
        _screwAnim = GameObject.Find("screw").GetComponent<Animator>();

        Lock = GameObject.Find("Lock");
    }

    void Update()
    {
        Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // The timeScale == 1 test blocks presses whenever time is scaled, for example at 0.
        // Release is not gated, so a drag still ends.
        if (screw.GetComponent<SpriteRenderer>().bounds.Contains(mousePos) && Time.timeScale == 1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                IndiaMainSource.clip = PickItem;
                IndiaMainSource.Play();
                _screwAnim.SetBool("_screwpick", true);
                // The swap happens 0.5 seconds later in scaled time; each extra click in that
                // window schedules another identical OffScrew.
                Invoke("OffScrew", 0.5f);
            }
        }

        if (screwItem.GetComponent<SpriteRenderer>().bounds.Contains(mousePos) && Time.timeScale == 1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                screwFollow = true;
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            screwFollow = false;
        }

        if (screwFollow)
        {
            screwItem.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f);
        }
        // When the screw is not held it returns to screwItemPos every frame, even before it is
        // activated.
        if (!screwFollow)
        {
            screwItem.transform.position = screwItemPos;
        }

        // This block runs once, because it sets OpenDoors itself. For example, with But1 and But3
        // true but not But2, it keeps waiting.
        if (But1 == true && But2 == true && But3 == true && OpenDoors == false)
        {
            IndiaMainSource.clip = LevelFinish;
            IndiaMainSource.Play();
            Lock.SetActive(false);
            BoardPlay.SetActive(false);
            OpenDoors = true;
        }

        // The door click requires OpenDoors, a fresh press and unscaled time. It starts both door
        // animations, shows Arrow and moves NextLevel after one second.
        if(Doors.GetComponent<SpriteRenderer>().bounds.Contains(mousePos) && OpenDoors == true && Input.GetMouseButtonDown(0) && Time.timeScale == 1)
        {
            IndiaMainSource.clip = IndiaDoorClip;
            IndiaMainSource.Play();

            _animDoorLeft.SetBool("_doorleftOpen", true);
            _animDoorRight.SetBool("_doorrightOpen", true);
            Arrow.SetActive(true);
            Invoke("NextLevelPos", 1f);
        }

        // There is no OpenDoors test here; reaching NextLevel depends on its position until
        // NextLevelPos moves it to (0, 0).
        if (NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mousePos))
        {
            if(Input.GetMouseButtonDown(0) && Time.timeScale == 1)
            {
                GoNext();
            }
        }
    }

    void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0, 0);
    }

    /// <summary>
    /// Called by Invoke after a screw click: the world screw goes to (-100, 0) and screwItem,
    /// hidden since Start, appears at its slot.
    /// </summary>
    void OffScrew()
    {
        screw.transform.position = new Vector2(-100, 0);
        screwItem.SetActive(true);
    }
}
