/*
 * Runs the shovel level. Clicking ShowelItem plays a pick sound and starts its _showeluse
 * animation, and one second later hides it and shows Showel. Showel can be dragged from the
 * Inventory1 slot while the button is held and returns there on release. ShowelTrigger sets
 * OpenDoors when the dragged shovel meets Sand; a door click then opens the doors and moves
 * NextLevel to the origin a second later. Clicking NextLevel records Egypt4 and loads Egypt5.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Egypt4Controll : MonoBehaviour, ILevelControll {

    private GameObject Inventory1;
    private Vector2 Inventory1Pos;

    private GameObject ShowelItem;
    private GameObject Showel;
    private Animator _animShowel;

    private bool follow = false;

    public bool OpenDoors = false;
    private Animator _animDoors;
    private GameObject Doors;

    private GameObject NextLevel;
    private GameObject Arrow;

    private AudioClip ShowelPick;
    private AudioClip EgyptDoorClip;
    private AudioSource EgyptSourceDoors;

    public void GoNext()
    {
        PlayerPrefs.SetInt("Egypt4", 1);
        SceneManager.LoadScene("Egypt5");
    }

    // Use this for initialization
    void Start () {

        ShowelPick = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");
        EgyptDoorClip = Resources.Load<AudioClip>("Audio/Sound/Egypt/EgyptDoors");
        EgyptSourceDoors = GameObject.Find("EgyptSourceDoors").GetComponent<AudioSource>();

        NextLevel = GameObject.Find("NextLevel");
        _animDoors = GameObject.Find("Doors").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);

        // Showel must be found here, before it is hidden two lines down, because GameObject.Find
        // only returns active objects.
        _animShowel = GameObject.Find("ShowelItem").GetComponent<Animator>();
        ShowelItem = GameObject.Find("ShowelItem");
        Showel = GameObject.Find("Showel");
        Showel.SetActive(false);
        Inventory1 = GameObject.Find("Inventory1");
        Inventory1Pos = Inventory1.transform.position;

    }

    // Update is called once per frame
    void Update () {
        Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        if (ShowelItem.GetComponent<SpriteRenderer>().bounds.Contains(mousePos) && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            EgyptSourceDoors.clip = ShowelPick;
            EgyptSourceDoors.Play();
            _animShowel.SetBool("_showeluse", true);
            Invoke("ActiveItem", 1f);
        }

        if (Showel.GetComponent<SpriteRenderer>().bounds.Contains(mousePos) && Time.timeScale == 1f)
        {

            if (Input.GetMouseButtonDown(0))
            {
                follow = true;
            }
        }

        // Release ends the drag wherever the cursor is, and the branch below returns Showel to the
        // slot in the same frame.
        if (Input.GetMouseButtonUp(0))
        {
            follow = false;
        }

        if (follow == true)
        {
            // For example, a cursor at world (3.2, -1.5) puts Showel at (3.2, -1.5, 0), with z
            // pinned to 0 instead of the camera's z.
            Showel.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }

        if (follow == false)
        {
            // This runs even before ActiveItem, writing the slot position to the still-inactive
            // Showel every frame.
            Showel.transform.position = Inventory1Pos;
        }

        if (Doors.GetComponent<SpriteRenderer>().bounds.Contains(mousePos) && OpenDoors && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            EgyptSourceDoors.clip = EgyptDoorClip;
            EgyptSourceDoors.Play();
            _animDoors.SetBool("_doorsOpen", true);
            Arrow.SetActive(true);
            Invoke("NextLevelPos", 1f);
        }

        if (NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mousePos) && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            GoNext();
        }
    }

    void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0, 0);
    }

    void ActiveItem()
    {
        ShowelItem.SetActive(false);
        Showel.SetActive(true);
    }
}
