/*
 * Runs a level where clicking Siggaret or Matches plays a click sound and starts its pick-up
 * animation. Half a second later that object moves to (-100, 0) and a matching item is shown. Each
 * item can be dragged while the mouse button is held and returns to its start position on release.
 * Clicking Saw, once MatchesItemTrigger has shown it, swaps it for SawItem a second later.
 * OpenDoors, set by SawItemTrigger, enables the door and NextLevel clicks that lead to
 * TexasScene6.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Texas5Controll : MonoBehaviour, ILevelControll
{
    private GameObject Siggaret;
    private Animator _animSiggaret;
    private GameObject Matches;
    private Animator _animMatches;

    private GameObject SiggaretItem;
    private Vector2 SiggaretItemVector;
    private GameObject MatchesItem;
    private Vector2 MatchesItemVector;

    private GameObject Saw;
    private Animator _animSaw;
    private GameObject SawItem;

    private bool siggaretItemBool;
    private bool matchesItemBool;

    public bool OpenDoors;
    private Animator _animDoorLeft;
    private Animator _animDoorRight;
    private GameObject Doors;
    
    private GameObject NextLevel;

    private GameObject Arrow;

    private AudioClip MenuButton;
    private AudioSource TexasSource;
    private AudioSource TexasDoorSource;

    private AudioClip TexasDoor;

    public void GoNext()
    {
        PlayerPrefs.SetInt("Texas5", 1);
        SceneManager.LoadScene("TexasScene6");
    }

    void Start()
    {

        #region [ Audio ]

        TexasSource = GameObject.Find("TexasSource").GetComponent<AudioSource>();
        TexasDoorSource = GameObject.Find("TexasDoorSource").GetComponent<AudioSource>();
        TexasDoor = Resources.Load<AudioClip>("Audio/Sound/Texas/TexasDoor");
        MenuButton = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");

        #endregion


        NextLevel = GameObject.Find("NextLevel");

        _animDoorLeft = GameObject.Find("LeftDoor").GetComponent<Animator>();
        _animDoorRight = GameObject.Find("RightDoor").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");

        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);


        // Saw is found before being hidden here. MatchesItemTrigger's Awake, which runs earlier,
        // also keeps a reference to it so it can show it again.
        Saw = GameObject.Find("Saw");
        _animSaw = GameObject.Find("Saw").GetComponent<Animator>();

        Saw.SetActive(false);

        // SawItem stays hidden until SawAnim shows it.
        SawItem = GameObject.Find("SawItem");
        SawItem.SetActive(false);

        Siggaret = GameObject.Find("Siggaret");
        _animSiggaret = GameObject.Find("Siggaret").GetComponent<Animator>();

        Matches = GameObject.Find("Matches");
        _animMatches = GameObject.Find("Matches").GetComponent<Animator>();


        SiggaretItem = GameObject.Find("SiggaretItem");
        MatchesItem = GameObject.Find("MatchesItem");

        // Start positions are read before the items are hidden. Update sends each item back here
        // on every frame it is not being dragged.
        SiggaretItemVector = SiggaretItem.transform.position;
        MatchesItemVector = MatchesItem.transform.position;

        SiggaretItem.SetActive(false);
        MatchesItem.SetActive(false);
    }

    void Update()
    {
        Vector2 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        bool clickSiggaret = Siggaret.GetComponent<SpriteRenderer>().bounds.Contains(point);

        #region [ Siggaret Click ]

        // The pick-up runs in two stages: the animation starts now, and OffSiggaret swaps in the
        // draggable item 0.5 seconds later.
        if (clickSiggaret & Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            TexasSource.clip = MenuButton;
            TexasSource.Play();

            _animSiggaret.SetBool("_picksiggaret", true);

            Invoke("OffSiggaret", 0.5f);
        }
        #endregion


        bool clickMatches = Matches.GetComponent<SpriteRenderer>().bounds.Contains(point);

        #region [ Matches Click ]

        if (clickMatches & Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            TexasSource.clip = MenuButton;
            TexasSource.Play();

            _animMatches.SetBool("_pickmatches", true);

            Invoke("OffMatches", 0.5f);
        }

        #endregion



        bool clickSaw = Saw.GetComponent<SpriteRenderer>().bounds.Contains(point);

        #region [ Saw Click ]
        if (clickSaw & Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            TexasSource.clip = MenuButton;
            TexasSource.Play();

            _animSaw.SetBool("_picksaw", true);
            Invoke("SawAnim", 1f);
        }


        bool clickingSiggaretItem = SiggaretItem.GetComponent<SpriteRenderer>().bounds.Contains(point);

        // A drag starts only when the button is pressed inside the item's bounds. Pressing
        // elsewhere and then moving over the item does not pick it up.
        if (clickingSiggaretItem & Time.timeScale == 1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                siggaretItemBool = true;
            }
        }

        // Any button release ends the drag, wherever the cursor is.
        if (Input.GetMouseButtonUp(0))
        {
            siggaretItemBool = false;
        }


        if (siggaretItemBool)
        {
            // The item follows the cursor in world space with z forced to 0. For example, a cursor
            // mapped to (1.2, -3.4) puts the item at (1.2, -3.4, 0).
            SiggaretItem.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }

        if (!siggaretItemBool)
        {
            // Because the item is reset on every undragged frame, a dropped item never stays where
            // it was released.
            SiggaretItem.transform.position = SiggaretItemVector;
        }



        bool clickingMatchesItem = MatchesItem.GetComponent<SpriteRenderer>().bounds.Contains(point);

        if (clickingMatchesItem & Time.timeScale == 1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                matchesItemBool = true;
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            // This uses the same mouse-up as the cigarette drag, so one release ends both.
            matchesItemBool = false;
        }


        if (matchesItemBool)
        {
            MatchesItem.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }

        if (!matchesItemBool)
        {
            MatchesItem.transform.position = MatchesItemVector;
        }

        #endregion


        #region [ LeftDoor, RightDoor ]

        bool clickDoors = Doors.GetComponent<SpriteRenderer>().bounds.Contains(point);

        // OpenDoors is set from SawItemTrigger once its count reaches 30.
        if(clickDoors && OpenDoors && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            TexasDoorSource.clip = TexasDoor;
            TexasDoorSource.Play();

            _animDoorLeft.SetBool("_leftdoorOpen", true);
            _animDoorRight.SetBool("_rightdoorOpen", true);

            Arrow.SetActive(true);

            // NextLevel is moved to the origin one second after the doors start opening.
            Invoke("NextLevelPos", 1);
            
        }

        #endregion


        bool clickNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(point);

        // There is no OpenDoors check here; the click depends on NextLevel's position, which only
        // NextLevelPos changes.
        if(clickNextLevel & Time.timeScale == 1 & Input.GetMouseButtonDown(0))
        {
            GoNext();
        }
    }

    private void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0, 0);
    }

    /// <summary>
    /// Invoked one second after the Saw click, replacing the clickable Saw with SawItem.
    /// </summary>
    private void SawAnim()
    {
        Saw.SetActive(false);
        SawItem.SetActive(true);
    }

    private void OffMatches()
    {
        MatchesItem.SetActive(true);
        // Matches is moved away rather than deactivated, so Update can still read its renderer
        // every frame.
        Matches.transform.position = new Vector2(-100, 0);
    }

    private void OffSiggaret()
    {
        SiggaretItem.SetActive(true);
        Siggaret.transform.position = new Vector2(-100, 0);
    }
}
