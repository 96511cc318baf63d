/*
 * Runs the third Italy level, a click-driven puzzle. Clicking the clock item picks it up into an
 * inventory slot, and clicking that slot toggles a clock view. Clicking the calculator item
 * toggles an on-screen keypad whose buttons call the Enter methods to build a digit string.
 * EnterApply checks that string against a fixed code: a match hides the keypad, sets OpenDoors and
 * plays the finish sound, while a miss clears the string. Update copies CalPos and TextInput onto
 * the keypad and label every frame, and the door and NextLevel clicks then lead to the next scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Italy3Controll : MonoBehaviour, ILevelControll
{
    Text LabelText;
    /// <summary>
    /// Holds the digits typed so far. It starts as null, which string concatenation treats as
    /// empty, so the first Enter gives a one-character string.
    /// </summary>
    string TextInput;

    GameObject Cal;
    /// <summary>
    /// Keypad position, applied every frame; (-1000, 0) keeps the keypad off screen.
    /// </summary>
    Vector2 CalPos;
    Vector2 oldPos;
    GameObject CalcItem;
    /// <summary>
    /// Counts clicks on CalcItem so the keypad toggles: 1 shows it, 2 hides it and resets the
    /// count.
    /// </summary>
    int CalcItemInput;

    GameObject ClockShow;
    GameObject ClockItem;
    Animator _animClockItem;
    GameObject ClockInventory;
    /// <summary>
    /// Drives the same show-and-hide toggle for the clock view.
    /// </summary>
    int ClockInventoryCount;

    public bool OpenDoors;
    Animator _animDoorLeft;
    Animator _animDoorRight;
    GameObject Doors;
    GameObject NextLevel;
    GameObject Arrow;

    AudioClip CalculateError;
    AudioClip CalculateAccept;
    AudioClip CalculateButton;
    AudioClip LevelFinish;
    AudioSource ItalySource;
    AudioClip PickClock;
    AudioClip ItalyDoor;
    public void GoNext()
    {
        PlayerPrefs.SetInt("Italy3", 1);
        SceneManager.LoadScene("ItalyScene4");
    }

    void Start()
    {
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        ItalySource = GameObject.Find("ItalySource").GetComponent<AudioSource>();
        CalculateError = Resources.Load<AudioClip>("Audio/Sound/Egypt/CalculateError");
        CalculateAccept = Resources.Load<AudioClip>("Audio/Sound/Egypt/CalculateAccept");
        CalculateButton = Resources.Load<AudioClip>("Audio/Sound/Egypt/CalculateButton");
        PickClock = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");
        ItalyDoor = Resources.Load<AudioClip>("Audio/Sound/Italy/ItalyDoor");

        NextLevel = GameObject.Find("NextLevel");
        _animDoorLeft = GameObject.Find("DoorLeft").GetComponent<Animator>();
        _animDoorRight = GameObject.Find("DoorRight").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);

        LabelText = GameObject.Find("LabelText").GetComponent<Text>();
        // The keypad starts off screen.
        CalPos = new Vector2(-1000, 0);
        Cal = GameObject.Find("Cal");
        CalcItem = GameObject.Find("CalcItem");
        ClockItem = GameObject.Find("ClockItem");
        _animClockItem = GameObject.Find("ClockItem").GetComponent<Animator>();
        ClockInventory = GameObject.Find("ClockInventory");
        // The slot and view start inactive. OffClockItem activates the slot after pickup.
        ClockInventory.SetActive(false);
        ClockShow = GameObject.Find("ClockShow");
        ClockShow.SetActive(false);
    }

    void Update()
    {
        Vector2 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        bool IsOnPickClock = ClockItem.GetComponent<SpriteRenderer>().bounds.Contains(pos);
        if (IsOnPickClock && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            ItalySource.clip = PickClock;
            ItalySource.Play();
            _animClockItem.SetBool("_pickclock", true);
            // Gives the pickup animation one second before the item is moved away.
            Invoke("OffClockItem", 1);
        }
        bool IsOnClockItem = ClockInventory.GetComponent<SpriteRenderer>().bounds.Contains(pos);
        if (IsOnClockItem && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            ItalySource.clip = PickClock;
            ItalySource.Play();
            ClockInventoryCount++;
            ClockShow.SetActive(true);
        }
        // On the second click the count reaches 2, which resets it to 0 and hides the view, so
        // clicks alternate between show and hide.
        if (ClockInventoryCount > 1)
        {
            ClockInventoryCount = 0;
            ClockShow.SetActive(false);
        }
        bool IsOnCalc = CalcItem.GetComponent<SpriteRenderer>().bounds.Contains(pos);
        if (IsOnCalc && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            ItalySource.clip = PickClock;
            ItalySource.Play();
            // Uses screen pixels with integer division. For example, a 1920x1080 screen gives
            // (960, 590).
            CalPos = new Vector2(Screen.width / 2, Screen.height / 2 + 50);
            CalcItemInput++;
        }
        // A second click hides the keypad and resets the count, as with the clock view.
        if (CalcItemInput > 1) { CalcItemInput = 0; CalPos = new Vector2(-1000, 0); }
        bool IsOnDoors = Doors.GetComponent<SpriteRenderer>().bounds.Contains(pos);
        if (IsOnDoors && OpenDoors && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            ItalySource.clip = ItalyDoor;
            ItalySource.Play();
            _animDoorLeft.SetBool("_leftdoorOpen", true);
            _animDoorRight.SetBool("_rightdoorOpen", true);
            Arrow.SetActive(true);
            Invoke("NextLevelPos", 1);
        }
        bool IsOnNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(pos);
        if (IsOnNextLevel && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            GoNext();
        }
        // Because position and label are written here every frame, the keypad methods only need to
        // change fields.
        Cal.transform.position = CalPos;
        LabelText.text = TextInput;
    }

    private void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0, 0);
    }
    private void OffClockItem()
    {
        // Moves the item off screen rather than deactivating it.
        ClockItem.transform.position = new Vector2(-100, 0);
        ClockInventory.SetActive(true);
    }
    #region Калькулятор
    public void Enter0()
    {
        ItalySource.clip = CalculateButton;
        ItalySource.Play();
        // Appending an int to a string adds its decimal digit, so "22" + 0 gives "220".
        TextInput += 0;
    }
    public void Enter1()
    {
        ItalySource.clip = CalculateButton;
        ItalySource.Play();
        TextInput += 1;
    }
    public void Enter2()
    {
        ItalySource.clip = CalculateButton;
        ItalySource.Play();
        TextInput += 2;
    }
    public void Enter3()
    {
        ItalySource.clip = CalculateButton;
        ItalySource.Play();
        TextInput += 3;
    }
    public void Enter4()
    {
        ItalySource.clip = CalculateButton;
        ItalySource.Play();
        TextInput += 4;
    }
    public void Enter5()
    {
        ItalySource.clip = CalculateButton;
        ItalySource.Play();
        TextInput += 5;
    }
    public void Enter6()
    {
        ItalySource.clip = CalculateButton;
        ItalySource.Play();
        TextInput += 6;
    }
    public void Enter7()
    {
        ItalySource.clip = CalculateButton;
        ItalySource.Play();
        TextInput += 7;
    }
    public void Enter8()
    {
        ItalySource.clip = CalculateButton;
        ItalySource.Play();
        TextInput += 8;
    }
    public void Enter9()
    {
        ItalySource.clip = CalculateButton;
        ItalySource.Play();
        TextInput += 9;
    }
    public void EnterApply()
    {
        // On a match the typed text stays on the label. CalcItemInput is reset so that the next
        // click on CalcItem shows the keypad again.
        if (TextInput == "2209")
        {
            ItalySource.clip = CalculateAccept;
            ItalySource.Play();
            CalPos = new Vector2(-1000, 0);
            CalcItemInput = 0;
            OpenDoors = true;
            // After 0.3 s the finish clip replaces the accept clip on the same source.
            Invoke("PlayLevelFinish", 0.3f);
        }
        // Any other text, including an empty or null string, plays the error sound and clears the
        // input.
        if (TextInput != "2209")
        {
            ItalySource.clip = CalculateError;
            ItalySource.Play();
            TextInput = string.Empty;
        }
    }
    /// <summary>
    /// Clears the input silently, with no sound.
    /// </summary>
    public void ClearLabel()
    {
        TextInput = string.Empty;
    }
    private void PlayLevelFinish()
    {
        ItalySource.clip = LevelFinish;
        ItalySource.Play();
    }
    #endregion
}
