/*
 * Runs a puzzle level in which 24 scene sprites each turn a quarter step per click, and the level
 * counts as solved once every one of them sits at a z rotation of exactly zero. Start caches scene
 * objects by name, loads three clips from Resources and hides the arrow. Every frame, Update
 * handles clicks on pieces, recomputes each piece's solved flag and latches OpenDoors once all 24
 * are solved, then reacts to clicks on the doors and on NextLevel. The latch plays the finish clip
 * and hides Parts after one second. A door click runs the door animations, shows the arrow and
 * after another second moves NextLevel to the world origin, where clicking it stores Texas1 in
 * PlayerPrefs and loads TexasScene2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Texas1Controll : MonoBehaviour, ILevelControll
{

    /// <summary>
    /// Piece objects looked up by name in Start. Update hit-tests their sprite bounds on each click
    /// and rewrites their rotation, so each one must exist and carry a SpriteRenderer.
    /// </summary>
    private GameObject P1;
    private GameObject P2;
    private GameObject P3;
    private GameObject P4;
    private GameObject P5;
    private GameObject P6;
    private GameObject P7;
    private GameObject P8;
    private GameObject P9;
    private GameObject P10;
    private GameObject P11;
    private GameObject P12;
    private GameObject P13;
    private GameObject P14;
    private GameObject P15;
    private GameObject P16;
    private GameObject P17;
    private GameObject P18;
    private GameObject P19;
    private GameObject P20;
    private GameObject P21;
    private GameObject P22;
    private GameObject P23;
    private GameObject P24;

    /// <summary>
    /// Per-piece solved flags, recomputed every frame from the piece's current z angle, so a value
    /// set in the Inspector is overwritten on the next Update. The finish test reads all 24 of them
    /// together.
    /// </summary>
    public bool P1Bool;
    public bool P2Bool;
    public bool P3Bool;
    public bool P4Bool;
    public bool P5Bool;
    public bool P6Bool;
    public bool P7Bool;
    public bool P8Bool;
    public bool P9Bool;
    public bool P10Bool;
    public bool P11Bool;
    public bool P12Bool;
    public bool P13Bool;
    public bool P14Bool;
    public bool P15Bool;
    public bool P16Bool;
    public bool P17Bool;
    public bool P18Bool;
    public bool P19Bool;
    public bool P20Bool;
    public bool P21Bool;
    public bool P22Bool;
    public bool P23Bool;
    public bool P24Bool;

    /// <summary>
    /// Parent object found by the name Parts; OffParts deactivates it one second after the puzzle
    /// is solved.
    /// </summary>
    private GameObject Parts;

    /// <summary>
    /// Per-piece click counters in the range 0 to 4. Each click adds one, and the values 1 to 4
    /// select one of four fixed rotations. A count of 4 is reset to 0 in the same frame, so the
    /// next click starts the cycle again at 1.
    /// </summary>
    private int P1Count;
    private int P2Count;
    private int P3Count;
    private int P4Count;
    private int P5Count;
    private int P6Count;
    private int P7Count;
    private int P8Count;
    private int P9Count;
    private int P10Count;
    private int P11Count;
    private int P12Count;
    private int P13Count;
    private int P14Count;
    private int P15Count;
    private int P16Count;
    private int P17Count;
    private int P18Count;
    private int P19Count;
    private int P20Count;
    private int P21Count;
    private int P22Count;
    private int P23Count;
    private int P24Count;

    /// <summary>
    /// Set true on the first frame all pieces are solved and never cleared in this class. It stops
    /// the finish sound from replaying every frame and gates the door click. Because it is public,
    /// setting it true from outside skips the finish sound and OffParts but still enables the
    /// doors.
    /// </summary>
    public bool OpenDoors;

    /// <summary>
    /// Animators of LeftDoor and RightDoor; this class drives them only through one bool parameter
    /// each when the doors are clicked.
    /// </summary>
    private Animator _animDoorLeft;
    private Animator _animDoorRight;
    /// <summary>
    /// Used only as a click target: its sprite bounds decide whether a click opens the doors.
    /// </summary>
    private GameObject Doors;
    /// <summary>
    /// Clickable object that loads the next scene; only its position limits when a click can reach
    /// it.
    /// </summary>
    private GameObject NextLevel;

    /// <summary>
    /// Found while still active in Start and then hidden. The cached reference lets the door click
    /// show it again, which a later GameObject.Find could not do, because Find skips inactive
    /// objects.
    /// </summary>
    private GameObject Arrow;

    /// <summary>
    /// TexasSource is shared by the paper clicks and the finish clip, so each Play on it replaces
    /// whatever it was playing. The doors use their own source, so piece clicks never cut off the
    /// door sound.
    /// </summary>
    AudioSource TexasSource;
    AudioSource TexasDoorsSource;

    /// <summary>
    /// Loaded by path from a Resources folder in Start. Resources.Load returns null for a wrong
    /// path, which leaves the source with no clip to play.
    /// </summary>
    AudioClip Paper;
    AudioClip LevelFinish;
    AudioClip TexasDoor;

    /// <summary>
    /// Stores 1 under the PlayerPrefs key Texas1, then loads TexasScene2 by name; that scene must
    /// be in the build's scene list for LoadScene to find it. Update calls this when NextLevel is
    /// clicked.
    /// </summary>
    public void GoNext()
    {
        PlayerPrefs.SetInt("Texas1", 1);
        SceneManager.LoadScene("TexasScene2");
    }

    // Start is called before the first frame update
    void Start()
    {
        // GameObject.Find returns only active objects. A missing or inactive name gives null here,
        // and the chained GetComponent call then throws at once.
        TexasSource = GameObject.Find("TexasSource").GetComponent<AudioSource>();
        TexasDoorsSource = GameObject.Find("TexasDoorsSource").GetComponent<AudioSource>();

        // Paper and LevelFinish come from the Egypt sound folder; only TexasDoor comes from the
        // Texas folder.
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        Paper = Resources.Load<AudioClip>("Audio/Sound/Egypt/Paper");
        TexasDoor = Resources.Load<AudioClip>("Audio/Sound/Texas/TexasDoor");


        // Pieces are found by exact name. If any lookup returns null, Update throws on its first
        // frame, when it reads that piece's SpriteRenderer.
        P1 = GameObject.Find("P1");
        P2 = GameObject.Find("P2");
        P3 = GameObject.Find("P3");
        P4 = GameObject.Find("P4");
        P5 = GameObject.Find("P5");
        P6 = GameObject.Find("P6");
        P7 = GameObject.Find("P7");
        P8 = GameObject.Find("P8");
        P9 = GameObject.Find("P9");
        P10 = GameObject.Find("P10");
        P11 = GameObject.Find("P11");
        P12 = GameObject.Find("P12");
        P13 = GameObject.Find("P13");
        P14 = GameObject.Find("P14");
        P15 = GameObject.Find("P15");
        P16 = GameObject.Find("P16");
        P17 = GameObject.Find("P17");
        P18 = GameObject.Find("P18");
        P19 = GameObject.Find("P19");
        P20 = GameObject.Find("P20");
        P21 = GameObject.Find("P21");
        P22 = GameObject.Find("P22");
        P23 = GameObject.Find("P23");
        P24 = GameObject.Find("P24");

        Parts = GameObject.Find("Parts");

        // Cached now so that NextLevelPos can move it later and Update can hit-test it.
        NextLevel = GameObject.Find("NextLevel");

        _animDoorLeft = GameObject.Find("LeftDoor").GetComponent<Animator>();
        _animDoorRight = GameObject.Find("RightDoor").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");

        Arrow = GameObject.Find("Arrow");
        // Hiding the arrow has to come after the Find above, because Find would not see it once it
        // is inactive.
        Arrow.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // The main camera turns the cursor into a world point each frame. The Vector2 drops z, so
        // every bounds test below checks the point at z 0. Camera.main must exist, or this line
        // throws.
        Vector2 _WorldPointTouch = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        #region P1

        // GetMouseButtonDown is true only in the frame the button goes down, so holding the button
        // advances the counter just once. The bounds are the sprite's axis-aligned box, so
        // overlapping pieces both turn on one click, and a non-square sprite's hit area changes
        // shape as it rotates.
        if (P1.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            // Setting the clip and calling Play restarts the paper sound, even if it is still
            // playing from an earlier click.
            TexasSource.clip = Paper;
            TexasSource.Play();
            P1Count++;
        }

        // While the counter is 1 to 3, the rotation is reassigned every frame, so P1 steps through
        // 180, 270, 0 and 90 degrees about z. Example: starting from count 0, three clicks give
        // count 3 and angle 0, the solved state; a fourth click gives 90 and resets the count.
        if (P1Count == 1)
        {
            P1.transform.rotation = Quaternion.Euler(0, 0, 180);
        }
        if (P1Count == 2)
        {
            P1.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P1Count == 3)
        {
            P1.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P1Count == 4)
        {
            P1.transform.rotation = Quaternion.Euler(0, 0, 90);
            // Resetting here keeps the counter within 0 to 4. At count 0 no branch writes the
            // rotation, so the 90 degrees set on this frame stays until the next click.
            P1Count = 0;
        }

        #endregion

        #region P2

        if (P2.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            TexasSource.clip = Paper;
            TexasSource.Play();
            P2Count++;
        }

        // P2 uses the other ordering, 270, 0, 90, 180, which reaches 0 on the second click of each
        // four-click cycle instead of the third.
        if (P2Count == 1)
        {
            P2.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P2Count == 2)
        {
            P2.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P2Count == 3)
        {
            P2.transform.rotation = Quaternion.Euler(0, 0, 90);

        }
        if (P2Count == 4)
        {
            P2.transform.rotation = Quaternion.Euler(0, 0, 180);
            // At count 4 P2 is turned to 180 and its counter drops to 0, so a fifth click shows
            // 270 again.
            P2Count = 0;
        }

        #endregion

        #region P3

        if (P3.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            TexasSource.clip = Paper;
            TexasSource.Play();
            P3Count++;
        }

        // P3 follows the P1 ordering and is solved after the third click of a cycle.
        if (P3Count == 1)
        {
            P3.transform.rotation = Quaternion.Euler(0, 0, 180);
        }
        if (P3Count == 2)
        {
            P3.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P3Count == 3)
        {
            P3.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P3Count == 4)
        {
            P3.transform.rotation = Quaternion.Euler(0, 0, 90);
            P3Count = 0;
        }

        #endregion

        #region P4

        if (P4.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            TexasSource.clip = Paper;
            TexasSource.Play();
            P4Count++;
        }

        // P4 also follows the 180, 270, 0, 90 ordering, so it reads as solved at count 3.
        if (P4Count == 1)
        {
            P4.transform.rotation = Quaternion.Euler(0, 0, 180);
        }
        if (P4Count == 2)
        {
            P4.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P4Count == 3)
        {
            P4.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P4Count == 4)
        {
            P4.transform.rotation = Quaternion.Euler(0, 0, 90);
            P4Count = 0;
        }

        #endregion

        #region P5

        if (P5.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            TexasSource.clip = Paper;
            TexasSource.Play();
            P5Count++;
        }

        // P5 follows the P2 ordering and reads as solved at count 2.
        if (P5Count == 1)
        {
            P5.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P5Count == 2)
        {
            P5.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P5Count == 3)
        {
            P5.transform.rotation = Quaternion.Euler(0, 0, 90);

        }
        if (P5Count == 4)
        {
            P5.transform.rotation = Quaternion.Euler(0, 0, 180);
            P5Count = 0;
        }

        #endregion

        #region P6

        if (P6.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            TexasSource.clip = Paper;
            TexasSource.Play();
            P6Count++;
        }

        // P6 follows the 180-first ordering; zero is reached at count 3.
        if (P6Count == 1)
        {
            P6.transform.rotation = Quaternion.Euler(0, 0, 180);
        }
        if (P6Count == 2)
        {
            P6.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P6Count == 3)
        {
            P6.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P6Count == 4)
        {
            P6.transform.rotation = Quaternion.Euler(0, 0, 90);
            P6Count = 0;
        }

        #endregion

        #region P7

        if (P7.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            TexasSource.clip = Paper;
            TexasSource.Play();
            P7Count++;
        }

        // P7 uses the same 180, 270, 0, 90 cycle as P1.
        if (P7Count == 1)
        {
            P7.transform.rotation = Quaternion.Euler(0, 0, 180);
        }
        if (P7Count == 2)
        {
            P7.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P7Count == 3)
        {
            P7.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P7Count == 4)
        {
            P7.transform.rotation = Quaternion.Euler(0, 0, 90);
            P7Count = 0;
        }

        #endregion

        #region P8

        if (P8.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            TexasSource.clip = Paper;
            TexasSource.Play();
            P8Count++;
        }

        // P8 uses the 270-first cycle, so its second click in each cycle sets zero.
        if (P8Count == 1)
        {
            P8.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P8Count == 2)
        {
            P8.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P8Count == 3)
        {
            P8.transform.rotation = Quaternion.Euler(0, 0, 90);

        }
        if (P8Count == 4)
        {
            P8.transform.rotation = Quaternion.Euler(0, 0, 180);
            P8Count = 0;
        }

        #endregion

        #region P9

        if (P9.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            TexasSource.clip = Paper;
            TexasSource.Play();
            P9Count++;
        }

        // P9 uses the 180-first cycle and is solved at count 3.
        if (P9Count == 1)
        {
            P9.transform.rotation = Quaternion.Euler(0, 0, 180);
        }
        if (P9Count == 2)
        {
            P9.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P9Count == 3)
        {
            P9.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P9Count == 4)
        {
            P9.transform.rotation = Quaternion.Euler(0, 0, 90);
            P9Count = 0;
        }

        #endregion

        #region P10

        if (P10.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            TexasSource.clip = Paper;
            TexasSource.Play();
            P10Count++;
        }

        // P10 follows the P2 ordering and is solved at count 2.
        if (P10Count == 1)
        {
            P10.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P10Count == 2)
        {
            P10.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P10Count == 3)
        {
            P10.transform.rotation = Quaternion.Euler(0, 0, 90);

        }
        if (P10Count == 4)
        {
            P10.transform.rotation = Quaternion.Euler(0, 0, 180);
            P10Count = 0;
        }

        #endregion

        #region P11

        if (P11.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            TexasSource.clip = Paper;
            TexasSource.Play();
            P11Count++;
        }

        // P11 steps 180, 270, 0, 90, so it reads as solved at count 3.
        if (P11Count == 1)
        {
            P11.transform.rotation = Quaternion.Euler(0, 0, 180);
        }
        if (P11Count == 2)
        {
            P11.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P11Count == 3)
        {
            P11.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P11Count == 4)
        {
            P11.transform.rotation = Quaternion.Euler(0, 0, 90);
            P11Count = 0;
        }

        #endregion

        #region P12

        if (P12.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            TexasSource.clip = Paper;
            TexasSource.Play();
            P12Count++;
        }

        // P12 has the same ordering as P11.
        if (P12Count == 1)
        {
            P12.transform.rotation = Quaternion.Euler(0, 0, 180);
        }
        if (P12Count == 2)
        {
            P12.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P12Count == 3)
        {
            P12.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P12Count == 4)
        {
            P12.transform.rotation = Quaternion.Euler(0, 0, 90);
            P12Count = 0;
        }

        #endregion

        #region P13

        if (P13.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            TexasSource.clip = Paper;
            TexasSource.Play();
            P13Count++;
        }

        // P13 steps 270, 0, 90, 180 and is solved at count 2.
        if (P13Count == 1)
        {
            P13.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P13Count == 2)
        {
            P13.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P13Count == 3)
        {
            P13.transform.rotation = Quaternion.Euler(0, 0, 90);

        }
        if (P13Count == 4)
        {
            P13.transform.rotation = Quaternion.Euler(0, 0, 180);
            P13Count = 0;
        }

        #endregion

        #region P14

        if (P14.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            TexasSource.clip = Paper;
            TexasSource.Play();
            P14Count++;
        }

        // P14 uses the same 270-first cycle as P13.
        if (P14Count == 1)
        {
            P14.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P14Count == 2)
        {
            P14.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P14Count == 3)
        {
            P14.transform.rotation = Quaternion.Euler(0, 0, 90);

        }
        if (P14Count == 4)
        {
            P14.transform.rotation = Quaternion.Euler(0, 0, 180);
            P14Count = 0;
        }

        #endregion

        #region P15

        if (P15.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            TexasSource.clip = Paper;
            TexasSource.Play();
            P15Count++;
        }

        // P15 also uses the 270-first cycle, with zero at count 2.
        if (P15Count == 1)
        {
            P15.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P15Count == 2)
        {
            P15.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P15Count == 3)
        {
            P15.transform.rotation = Quaternion.Euler(0, 0, 90);

        }
        if (P15Count == 4)
        {
            P15.transform.rotation = Quaternion.Euler(0, 0, 180);
            P15Count = 0;
        }

        #endregion

        #region P16

        if (P16.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            TexasSource.clip = Paper;
            TexasSource.Play();
            P16Count++;
        }

        // P16 returns to the 180-first cycle, with zero at count 3.
        if (P16Count == 1)
        {
            P16.transform.rotation = Quaternion.Euler(0, 0, 180);
        }
        if (P16Count == 2)
        {
            P16.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P16Count == 3)
        {
            P16.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P16Count == 4)
        {
            P16.transform.rotation = Quaternion.Euler(0, 0, 90);
            P16Count = 0;
        }

        #endregion

        #region P17

        if (P17.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            TexasSource.clip = Paper;
            TexasSource.Play();
            P17Count++;
        }

        // P17 uses the 270-first cycle, with zero at count 2.
        if (P17Count == 1)
        {
            P17.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P17Count == 2)
        {
            P17.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P17Count == 3)
        {
            P17.transform.rotation = Quaternion.Euler(0, 0, 90);

        }
        if (P17Count == 4)
        {
            P17.transform.rotation = Quaternion.Euler(0, 0, 180);
            P17Count = 0;
        }

        #endregion

        #region P18

        if (P18.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            TexasSource.clip = Paper;
            TexasSource.Play();
            P18Count++;
        }

        // P18 uses the 180-first cycle, with zero at count 3.
        if (P18Count == 1)
        {
            P18.transform.rotation = Quaternion.Euler(0, 0, 180);
        }
        if (P18Count == 2)
        {
            P18.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P18Count == 3)
        {
            P18.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P18Count == 4)
        {
            P18.transform.rotation = Quaternion.Euler(0, 0, 90);
            P18Count = 0;
        }

        #endregion

        #region P19

        if (P19.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            TexasSource.clip = Paper;
            TexasSource.Play();
            P19Count++;
        }

        // P19 steps 270, 0, 90, 180 and is solved at count 2.
        if (P19Count == 1)
        {
            P19.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P19Count == 2)
        {
            P19.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P19Count == 3)
        {
            P19.transform.rotation = Quaternion.Euler(0, 0, 90);

        }
        if (P19Count == 4)
        {
            P19.transform.rotation = Quaternion.Euler(0, 0, 180);
            P19Count = 0;
        }

        #endregion

        #region P20

        if (P20.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            TexasSource.clip = Paper;
            TexasSource.Play();
            P20Count++;
        }

        // P20 steps 180, 270, 0, 90 and is solved at count 3.
        if (P20Count == 1)
        {
            P20.transform.rotation = Quaternion.Euler(0, 0, 180);
        }
        if (P20Count == 2)
        {
            P20.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P20Count == 3)
        {
            P20.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P20Count == 4)
        {
            P20.transform.rotation = Quaternion.Euler(0, 0, 90);
            P20Count = 0;
        }

        #endregion

        #region P21

        if (P21.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            TexasSource.clip = Paper;
            TexasSource.Play();
            P21Count++;
        }

        // P21 uses the 270-first cycle, with zero at count 2.
        if (P21Count == 1)
        {
            P21.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P21Count == 2)
        {
            P21.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P21Count == 3)
        {
            P21.transform.rotation = Quaternion.Euler(0, 0, 90);

        }
        if (P21Count == 4)
        {
            P21.transform.rotation = Quaternion.Euler(0, 0, 180);
            P21Count = 0;
        }

        #endregion

        #region P22

        if (P22.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            TexasSource.clip = Paper;
            TexasSource.Play();
            P22Count++;
        }

        // P22 uses the 180-first cycle, with zero at count 3.
        if (P22Count == 1)
        {
            P22.transform.rotation = Quaternion.Euler(0, 0, 180);
        }
        if (P22Count == 2)
        {
            P22.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P22Count == 3)
        {
            P22.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P22Count == 4)
        {
            P22.transform.rotation = Quaternion.Euler(0, 0, 90);
            P22Count = 0;
        }

        #endregion

        #region P23

        if (P23.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            TexasSource.clip = Paper;
            TexasSource.Play();
            P23Count++;
        }

        // P23 uses the 270-first cycle, with zero at count 2.
        if (P23Count == 1)
        {
            P23.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P23Count == 2)
        {
            P23.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P23Count == 3)
        {
            P23.transform.rotation = Quaternion.Euler(0, 0, 90);

        }
        if (P23Count == 4)
        {
            P23.transform.rotation = Quaternion.Euler(0, 0, 180);
            P23Count = 0;
        }

        #endregion

        #region P24

        if (P24.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && (Input.GetMouseButtonDown(0)))
        {
            TexasSource.clip = Paper;
            TexasSource.Play();
            P24Count++;
        }

        // P24 uses the 180-first cycle, with zero at count 3.
        if (P24Count == 1)
        {
            P24.transform.rotation = Quaternion.Euler(0, 0, 180);
        }
        if (P24Count == 2)
        {
            P24.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (P24Count == 3)
        {
            P24.transform.rotation = Quaternion.Euler(0, 0, 0);

        }
        if (P24Count == 4)
        {
            P24.transform.rotation = Quaternion.Euler(0, 0, 90);
            P24Count = 0;
        }

        #endregion


        // A piece counts as solved only when its z Euler angle is exactly 0. The only rotation
        // this code writes that gives that is Quaternion.Euler(0, 0, 0), set at count 3 in the
        // 180-first ordering and at count 2 in the 270-first one. A piece whose scene rotation is
        // already 0 counts as solved before any click.
        if (P1.transform.rotation.eulerAngles.z == 0)
        {
            P1Bool = true;
        }
        else
        {
            P1Bool = false;
        }

        // Each flag is rewritten every frame, so turning a piece off 0 clears its flag on the next
        // frame. OpenDoors, once set, is not affected by that.
        if (P2.transform.rotation.eulerAngles.z == 0)
        {
            P2Bool = true;
        }
        else
        {
            P2Bool = false;
        }

        if (P3.transform.rotation.eulerAngles.z == 0)
        {
            P3Bool = true;
        }
        else
        {
            P3Bool = false;
        }


        if (P4.transform.rotation.eulerAngles.z == 0)
        {
            P4Bool = true;
        }
        else
        {
            P4Bool = false;
        }


        if (P5.transform.rotation.eulerAngles.z == 0)
        {
            P5Bool = true;
        }
        else
        {
            P5Bool = false;
        }


        if (P6.transform.rotation.eulerAngles.z == 0)
        {
            P6Bool = true;
        }
        else
        {
            P6Bool = false;
        }


        if (P7.transform.rotation.eulerAngles.z == 0)
        {
            P7Bool = true;
        }
        else
        {
            P7Bool = false;
        }


        if (P8.transform.rotation.eulerAngles.z == 0)
        {
            P8Bool = true;
        }
        else
        {
            P8Bool = false;
        }


        if (P9.transform.rotation.eulerAngles.z == 0)
        {
            P9Bool = true;
        }
        else
        {
            P9Bool = false;
        }


        if (P10.transform.rotation.eulerAngles.z == 0)
        {
            P10Bool = true;
        }
        else
        {
            P10Bool = false;
        }


        if (P11.transform.rotation.eulerAngles.z == 0)
        {
            P11Bool = true;
        }
        else
        {
            P11Bool = false;
        }


        if (P12.transform.rotation.eulerAngles.z == 0)
        {
            P12Bool = true;
        }
        else
        {
            P12Bool = false;
        }


        if (P13.transform.rotation.eulerAngles.z == 0)
        {
            P13Bool = true;
        }
        else
        {
            P13Bool = false;
        }


        if (P14.transform.rotation.eulerAngles.z == 0)
        {
            P14Bool = true;
        }
        else
        {
            P14Bool = false;
        }


        if (P15.transform.rotation.eulerAngles.z == 0)
        {
            P15Bool = true;
        }
        else
        {
            P15Bool = false;
        }


        if (P16.transform.rotation.eulerAngles.z == 0)
        {
            P16Bool = true;
        }
        else
        {
            P16Bool = false;
        }


        if (P17.transform.rotation.eulerAngles.z == 0)
        {
            P17Bool = true;
        }
        else
        {
            P17Bool = false;
        }


        if (P18.transform.rotation.eulerAngles.z == 0)
        {
            P18Bool = true;
        }
        else
        {
            P18Bool = false;
        }


        if (P19.transform.rotation.eulerAngles.z == 0)
        {
            P19Bool = true;
        }
        else
        {
            P19Bool = false;
        }


        if (P20.transform.rotation.eulerAngles.z == 0)
        {
            P20Bool = true;
        }
        else
        {
            P20Bool = false;
        }


        if (P21.transform.rotation.eulerAngles.z == 0)
        {
            P21Bool = true;
        }
        else
        {
            P21Bool = false;
        }


        if (P22.transform.rotation.eulerAngles.z == 0)
        {
            P22Bool = true;
        }
        else
        {
            P22Bool = false;
        }


        if (P23.transform.rotation.eulerAngles.z == 0)
        {
            P23Bool = true;
        }
        else
        {
            P23Bool = false;
        }


        if (P24.transform.rotation.eulerAngles.z == 0)
        {
            P24Bool = true;
        }
        else
        {
            P24Bool = false;
        }


        // The finish runs once: all 24 flags must be true in the same frame, and the OpenDoors
        // check stops it repeating on later frames. Because clicks are handled earlier in Update,
        // the click that solves the last piece triggers it in that same frame.
        if (P1Bool == true && P2Bool == true && P3Bool == true && P4Bool == true && P5Bool == true &&
            P6Bool == true && P7Bool == true && P8Bool == true && P9Bool == true && P10Bool == true &&
            P11Bool == true && P12Bool == true && P13Bool == true && P14Bool == true && P15Bool == true &&
            P16Bool == true && P17Bool == true && P18Bool == true && P19Bool == true && P20Bool == true &&
            P21Bool == true && P22Bool == true && P23Bool == true && P24Bool == true && OpenDoors != true)
        {

            // Setting the latch first means later frames fail this test, even while every piece
            // stays solved.
            OpenDoors = true;

            // On this frame the paper clip started by the solving click is replaced at once by the
            // finish clip, because both play through TexasSource.
            TexasSource.clip = LevelFinish;
            TexasSource.Play();

            // Invoke waits one second of scaled game time before OffParts runs, and Update keeps
            // running meanwhile.
            Invoke(nameof(OffParts), 1f);
        }

        // The door click needs the latch, a time scale of exactly 1 and a fresh button press
        // inside the Doors sprite, so at a time scale of 0 the click is ignored. Each further
        // click while these hold replays the door sound and schedules another NextLevelPos call,
        // which sets the same position again.
        if (Doors.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && OpenDoors == true && Time.timeScale == 1 && (Input.GetMouseButtonDown(0)))
        {
            // The door clip goes through its own source, so it is not interrupted by paper clicks
            // on TexasSource.
            TexasDoorsSource.clip = TexasDoor;
            TexasDoorsSource.Play();

            // These names must match bool parameters in the door Animator Controllers, and this
            // class only ever sets them to true.
            _animDoorLeft.SetBool("_leftdoorOpen", true);
            _animDoorRight.SetBool("_rightdoorOpen", true);

            // The arrow appears at once, while NextLevel moves only after the one-second delay
            // below.
            Arrow.SetActive(true);
            Invoke(nameof(NextLevelPos), 1f);
        }

        // This test does not check OpenDoors: whether NextLevel can be hit depends only on where
        // its sprite sits, which NextLevelPos changes. It also needs a time scale of exactly 1.
        if (NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(_WorldPointTouch) && Time.timeScale == 1 && (Input.GetMouseButtonDown(0)))
        {
            GoNext();
        }


    }

    /// <summary>
    /// Called through Invoke one second after a door click.
    /// </summary>
    private void NextLevelPos()
    {

        // Assigning a Vector2 to position also sets z to 0, which places NextLevel at the world
        // origin.
        NextLevel.transform.position = new Vector2(0, 0);
    }


    /// <summary>
    /// Runs once through Invoke, one second after the finish latch is set.
    /// </summary>
    private void OffParts()
    {
        // Deactivating Parts also hides every child beneath it, and nothing in this class makes it
        // active again.
        Parts.SetActive(false);
    }

}
