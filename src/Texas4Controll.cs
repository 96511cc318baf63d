/*
 * Runs a level whose exit opens once WhiskyItem1, WhiskyItem2 and WhiskyItem3 are all active. At
 * that point OpenDoors is set, and half a second later the finish clip plays and the Vodka, Tabble
 * and Glass objects are hidden. With OpenDoors set, a click on Doors plays the door sound, opens
 * both door animators and shows Arrow. A second after that click NextLevel moves to the origin,
 * and clicking it saves the Texas4 flag and loads TexasScene5.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Texas4Controll : MonoBehaviour, ILevelControll
{
    private GameObject WhiskyItem1;
    private GameObject WhiskyItem2;
    private GameObject WhiskyItem3;

    private GameObject Vodka;
    private GameObject Tabble;
    private GameObject Glass1;
    private GameObject Glass2;
    private GameObject Glass3;

    public bool OpenDoors;
    private Animator _animDoorLeft;
    private Animator _animDoorRight;
    private GameObject Doors;

    private GameObject NextLevel;

    private GameObject Arrow;

    private AudioSource TexasSource;
    private AudioSource TexasDoorSource;

    private AudioClip LevelFinish;
    private AudioClip TexasDoor;

    public void GoNext()
    {
        PlayerPrefs.SetInt("Texas4", 1);
        SceneManager.LoadScene("TexasScene5");
    }

    private void Awake()
    {
        #region [ Audio ]

        TexasSource = GameObject.Find("TexasSource").GetComponent<AudioSource>();
        TexasDoorSource = GameObject.Find("TexasDoorSource").GetComponent<AudioSource>();

        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        TexasDoor = Resources.Load<AudioClip>("Audio/Sound/Texas/TexasDoor");

        #endregion

        // These are looked up in Awake because GameObject.Find skips inactive objects.
        // Glass3Trigger hides WhiskyItem3 in its Start, which runs after every Awake of the loaded
        // scene.
        WhiskyItem1 = GameObject.Find("WhiskyItem1");
        WhiskyItem2 = GameObject.Find("WhiskyItem2");
        WhiskyItem3 = GameObject.Find("WhiskyItem3");
    }

    void Start()
    {
        Tabble = GameObject.Find("Tabble");
        Vodka = GameObject.Find("Vodka");
        Glass1 = GameObject.Find("Glass1");
        Glass2 = GameObject.Find("Glass2");
        Glass3 = GameObject.Find("Glass3");

        NextLevel = GameObject.Find("NextLevel");

        _animDoorLeft = GameObject.Find("LeftDoor").GetComponent<Animator>();
        _animDoorRight = GameObject.Find("RightDoor").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");

        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);
    }

    void Update()
    {
        // OpenDoors doubles as a done flag, so this fires on one frame only. The single &
        // evaluates every operand.
        if(WhiskyItem1.activeInHierarchy == true & WhiskyItem2.activeInHierarchy == true & WhiskyItem3.activeInHierarchy == true & OpenDoors == false)
        {
            OpenDoors = true;
            Invoke("OffItems", 0.5f);
        }

        Vector2 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        bool clickDoors = Doors.GetComponent<SpriteRenderer>().bounds.Contains(point);

        // Clicks count only while Time.timeScale is exactly 1, so a scale of 0 ignores them.
        if(clickDoors & OpenDoors & Time.timeScale == 1 & Input.GetMouseButtonDown(0))
        {
            TexasDoorSource.clip = TexasDoor;
            TexasDoorSource.Play();

            _animDoorLeft.SetBool("_leftdoorOpen", true);
            _animDoorRight.SetBool("_rightdoorOpen", true);

            Arrow.SetActive(true);

            Invoke("NextLevelPos", 1);
        }

        bool clickNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(point);

        // Unlike the door click, this has no OpenDoors check. Whether it can fire depends on
        // NextLevel's position, which only NextLevelPos changes in this class.
        if(clickNextLevel & Time.timeScale == 1 & Input.GetMouseButtonDown(0))
        {
            GoNext();
        }
    }

    private void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0, 0);
    }


    private void OffItems()
    {
        TexasSource.clip = LevelFinish;
        TexasSource.Play();

        Vodka.SetActive(false);
        Tabble.SetActive(false);
        Glass1.SetActive(false);
        Glass2.SetActive(false);
        Glass3.SetActive(false);
    }
}
