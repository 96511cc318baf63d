/*
 * Runs a three-cup shell game. Mixed starts a round: it plays the shuffle animations, places Ball
 * at one cup's stored position at random, and allows a single cup click. Clicking a cup raises it
 * and shows Ball. Half a second later the cup is lowered and compared with Ball's position, and a
 * match hides the whole game and unlocks the doors. The door and NextLevel flow works the same way
 * as the other levels: doors open once OpenDoors is set, and clicking NextLevel saves progress and
 * loads the next scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Texas8Controll : MonoBehaviour, ILevelControll
{

    #region Координаты

      GameObject Coup1, Coup2, Coup3;
    /// <summary>
    /// Cup positions captured in Start. They serve both as the spots where Ball is placed and as
    /// the comparison targets in CheckCoup*.
    /// </summary>
    Vector3 Coup1Pos, Coup2Pos, Coup3Pos;
    Animator _animCoup1, _animCoup2, _animCoup3;

    #endregion

    #region Элементы управления

    GameObject Ball;
    Button Check;

    /// <summary>
    /// False at start and after each cup click, so no cup responds until Mixed has run. Each
    /// shuffle allows exactly one guess.
    /// </summary>
    bool CanCheck;


    int RandomNumber;

    #endregion

    #region Активация элементов

    GameObject Table;

    #endregion

    #region Открытие дверей

    public bool OpenDoors;

    Animator _animDoorLeft, _animDoorRight;
    GameObject Doors;

    GameObject NextLevel;

    GameObject Arrow;

    #endregion

    #region Sound

    AudioSource TexasSource, TexasDoorSource;
    AudioClip TexasDoor, LevelFinish, MenuButton;

    #endregion

    public void GoNext()
    {
        // Stores a completion flag under "Texas8" in PlayerPrefs, then loads the next scene by
        // name.
        PlayerPrefs.SetInt("Texas8", 1);
        SceneManager.LoadScene("TexasScene9");
    }

    // Use this for initialization
    void Start()
    {
        TexasSource = GameObject.Find("TexasSource").GetComponent<AudioSource>();
        TexasDoorSource = GameObject.Find("TexasDoorSource").GetComponent<AudioSource>();
        TexasDoor = Resources.Load<AudioClip>("Audio/Sound/Texas/TexasDoor");
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        MenuButton = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");

        NextLevel = GameObject.Find("NextLevel");

        _animDoorLeft = GameObject.Find("LeftDoor").GetComponent<Animator>();
        _animDoorRight = GameObject.Find("RightDoor").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);

        Table = GameObject.Find("Table");
        Ball = GameObject.Find("Ball");
        // Check has to be active for Find to locate it. That means it starts active, and the Ball
        // sprite is drawn until Mixed hides Check.
        Check = GameObject.Find("Check").GetComponent<Button>();


        Coup1 = GameObject.Find("Coup1");
        Coup2 = GameObject.Find("Coup2");
        Coup3 = GameObject.Find("Coup3");
        Coup1Pos = Coup1.transform.position;
        Coup2Pos = Coup2.transform.position;
        Coup3Pos = Coup3.transform.position;
        _animCoup1 = GameObject.Find("Coup1").GetComponent<Animator>();
        _animCoup2 = GameObject.Find("Coup2").GetComponent<Animator>();
        _animCoup3 = GameObject.Find("Coup3").GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        Vector2 target = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        #region Condition
        #region Coups
        bool coup1 = Coup1.GetComponent<SpriteRenderer>().bounds.Contains(target);
        // Clearing CanCheck in this branch stops the other two cup tests from accepting the same
        // click later in this frame.
        if (coup1 && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && CanCheck == true)
        {
            TexasSource.clip = MenuButton;
            TexasSource.Play();

            // Reactivating Check is what reveals the ball, through the Ball region below.
            Check.gameObject.SetActive(true);
            CanCheck = false;
            _animCoup1.SetBool("_Coup1Up", true);
            // OffUp and CheckCoup1 fire together after 0.5 s, so the cup drops as the result is
            // evaluated.
            Invoke("OffUp", 0.5f);
            Invoke("CheckCoup1", 0.5f);
        }

        bool coup2 = Coup2.GetComponent<SpriteRenderer>().bounds.Contains(target);
        if (coup2 && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && CanCheck == true)
        {
            TexasSource.clip = MenuButton;
            TexasSource.Play();

            Check.gameObject.SetActive(true);
            CanCheck = false;
            _animCoup2.SetBool("_Coup2Up", true);
            Invoke("OffUp", 0.5f);
            Invoke("CheckCoup2", 0.5f);
        }

        bool coup3 = Coup3.GetComponent<SpriteRenderer>().bounds.Contains(target);
        if (coup3 && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && CanCheck == true)
        {
            TexasSource.clip = MenuButton;
            TexasSource.Play();

            Check.gameObject.SetActive(true);
            CanCheck = false;
            _animCoup3.SetBool("_Coup3Up", true);
            Invoke("OffUp", 0.5f);
            Invoke("CheckCoup3", 0.5f);
        }

        #endregion
        #endregion

        #region Ball
        // Ball's visibility follows Check's active state instead of being set directly by the
        // handlers.
        bool SetActiveBall = Check.gameObject.activeInHierarchy;
        if (SetActiveBall)
        {
            Ball.GetComponent<SpriteRenderer>().enabled = true;
        }
        else
        {
            Ball.GetComponent<SpriteRenderer>().enabled = false;
        }
        #endregion

        #region Открытие дверей

        bool doors = Doors.GetComponent<SpriteRenderer>().bounds.Contains(target);

        if (doors && OpenDoors && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            TexasDoorSource.clip = TexasDoor;
            TexasDoorSource.Play();

            _animDoorLeft.SetBool("_leftdoorOpen", true);
            _animDoorRight.SetBool("_rightdoorOpen", true);
            Arrow.SetActive(true);
            Invoke("NextLevelPos", 1f);
        }

        #endregion

        #region Следуйщий уровень

        bool next = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(target);

        if (next && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            GoNext();
        }

        #endregion
    }

    #region Создание и передвижение
    void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0, 0);
    }

    void CheckCoup1()
    {
        // Unity's Vector3 == compares approximately. Ball was assigned this exact stored vector in
        // Random1, so the test holds exactly when that cup was chosen.
        if (Ball.transform.position == Coup1Pos)
        {
            // On a wrong guess nothing happens, and the player must call Mixed again to get
            // another try.
            Invoke("OffAllItems", 1f);
        }
    }
    void CheckCoup2()
    {
        if (Ball.transform.position == Coup2Pos)
        {
            Invoke("OffAllItems", 1f);
        }
    }
    void CheckCoup3()
    {
        if (Ball.transform.position == Coup3Pos)
        {
            Invoke("OffAllItems", 1f);
        }
    }

    /// <summary>
    /// Ends the game: the cups are deactivated and moved off screen, table, Check and Ball are
    /// hidden, and OpenDoors is set so the doors accept clicks.
    /// </summary>
    void OffAllItems()
    {
        TexasSource.clip = LevelFinish;
        TexasSource.Play();

        Coup1.SetActive(false);
        Coup2.SetActive(false);
        Coup3.SetActive(false);

        Coup1.transform.position = new Vector2(-100, 0);
        Coup2.transform.position = new Vector2(-100, 0);
        Coup3.transform.position = new Vector2(-100, 0);

        Table.SetActive(false);
        Check.gameObject.SetActive(false);
        Ball.SetActive(false);

        OpenDoors = true;
    }
    #endregion

    #region Кнопки
    /// <summary>
    /// Public entry that starts a round. It clears any raised-cup flags so a cup left up from the
    /// previous guess drops into the shuffle.
    /// </summary>
    public void Mixed()
    {
        CanCheck = true;
        Check.gameObject.SetActive(false);
        _animCoup1.SetBool("_Coup1Mixed", true);
        _animCoup2.SetBool("_Coup2Mixed", true);
        _animCoup3.SetBool("_Coup3Mixed", true);
        _animCoup1.SetBool("_Coup1Up", false);
        _animCoup2.SetBool("_Coup2Up", false);
        _animCoup3.SetBool("_Coup3Up", false);
        // The Mixed flags are reset after 0.5 s so the shuffle animation can be triggered again on
        // the next call.
        Invoke("OffMixed", 0.5f);
        Randomization();
    }

    #endregion

    #region Смешивание
    void OffMixed()
    {
        _animCoup1.SetBool("_Coup1Mixed", false);
        _animCoup2.SetBool("_Coup2Mixed", false);
        _animCoup3.SetBool("_Coup3Mixed", false);
    }

    void OffUp()
    {
        _animCoup1.SetBool("_Coup1Up", false);
        _animCoup2.SetBool("_Coup2Up", false);
        _animCoup3.SetBool("_Coup3Up", false);
    }
    #endregion

    #region Рандомизация

    void Randomization()
    {
        // The int overload of Random.Range excludes the upper bound, so this yields 1, 2 or 3,
        // each mapping to one cup. For example, 2 places Ball at Coup2Pos.
        RandomNumber = Random.Range(1, 4);
        if (RandomNumber == 1)
        {
            Random1();
        }
        if (RandomNumber == 2)
        {
            Random2();
        }
        if (RandomNumber == 3)
        {
            Random3();
        }
    }

    void Random1()
    {
        Ball.transform.position = Coup1Pos;
    }
    void Random2()
    {
        Ball.transform.position = Coup2Pos;
    }
    void Random3()
    {
        Ball.transform.position = Coup3Pos;
    }

    #endregion
}
