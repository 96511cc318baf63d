/*
 * Runs a code-entry puzzle. Clicking TextItem starts its pick-up animation and, one second later,
 * swaps it for TextToUse, whose clicks toggle TextImage on and off. Clicking CalcMini toggles the
 * keypad Cal between screen centre and (-1000, 0). The public Enter methods, EnterApply and
 * ClearLabel are not called inside this class; they change only TextInput, CalPos and flags, and
 * Update copies CalPos to Cal and TextInput to LabelText at the end of every frame. A correct
 * entry sets OpenDoors, which enables the door click, NextLevelPos and GoNext.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Italy6Controll : MonoBehaviour, ILevelControll
{
    Text LabelText;
    /// <summary>
    /// The digits typed so far. It starts null, and C# string concatenation treats null as empty,
    /// so pressing 1 then 2 gives "12".
    /// </summary>
    string TextInput;

    GameObject Cal;
    /// <summary>
    /// The position Cal is moved to at the end of each Update; (-1000, 0) keeps it out of view.
    /// </summary>
    Vector2 CalPos;
    Vector2 oldPos;

    GameObject CalcMini;
    /// <summary>
    /// Keypad toggle: a value of 1 means shown. A second click makes it 2, and the check in the
    /// same frame resets it to 0 and hides the keypad.
    /// </summary>
    int CalcMiniCount;

    GameObject TextItem;
    Animator _animTextItem;
    GameObject TextToUse;
    /// <summary>
    /// Toggle counter for TextImage, using the same 1-then-reset pattern as CalcMiniCount.
    /// </summary>
    int TextToUseCount;

    GameObject TextImage;


    AudioClip CalculateError;
    AudioClip CalculateAccept;
    AudioClip CalculateButton;
    AudioClip LevelFinish;
    AudioSource ItalySource;

    AudioSource ItalyDoorSource;
    AudioClip ItalyDoor;

    public bool OpenDoors;
    Animator _animDoorLeft;
    Animator _animDoorRight;
    GameObject Doors;
    GameObject NextLevel;
    GameObject Arrow;

    public void GoNext()
    {
        PlayerPrefs.SetInt("Italy6", 1);
        SceneManager.LoadScene("ItalyScene7");
    }

    void Start()
    {
        NextLevel = GameObject.Find("NextLevel");
        _animDoorLeft = GameObject.Find("DoorLeft").GetComponent<Animator>();
        _animDoorRight = GameObject.Find("DoorRight").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        ItalySource = GameObject.Find("ItalySource").GetComponent<AudioSource>();

        CalculateError = Resources.Load<AudioClip>("Audio/Sound/Egypt/CalculateError");
        CalculateAccept = Resources.Load<AudioClip>("Audio/Sound/Egypt/CalculateAccept");
        CalculateButton = Resources.Load<AudioClip>("Audio/Sound/Egypt/CalculateButton");

        ItalyDoorSource = GameObject.Find("ItalyDoorSource").GetComponent<AudioSource>();
        ItalyDoor = Resources.Load<AudioClip>("Audio/Sound/Italy/ItalyDoor");

        LabelText = GameObject.Find("LabelText").GetComponent<Text>();
        CalPos = new Vector2(-1000, 0);
        Cal = GameObject.Find("Cal");
        CalcMini = GameObject.Find("CalcMini");

        TextItem = GameObject.Find("TextItem");
        _animTextItem = GameObject.Find("TextItem").GetComponent<Animator>();

        // GameObject.Find returns only active objects, so TextToUse and TextImage are found before
        // being deactivated.
        TextToUse = GameObject.Find("TextToUse");
        TextToUse.SetActive(false);

        TextImage = GameObject.Find("TextImage");
        TextImage.SetActive(false);
    }


    void Update()
    {
        Vector2 mousePos2D = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        if (TextToUse.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D) && Time.timeScale == 1
               && Input.GetMouseButtonDown(0))
        {
            TextToUseCount++;
            TextImage.SetActive(true);
        }
        if(TextToUseCount > 1)
        {
            TextToUseCount = 0;
            TextImage.SetActive(false);
        }
        if (TextItem.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D) && Time.timeScale == 1
                && Input.GetMouseButtonDown(0))
        {
            _animTextItem.SetBool("_picktext", true);
            // After one second, OffItemText hides TextItem and enables TextToUse.
            Invoke("OffItemText", 1f);
        }
        if (CalcMini.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D) && Time.timeScale == 1
                && Input.GetMouseButtonDown(0))
        {
            // Screen.width / 2 uses integer division; on a 1920×1080 screen this gives (960, 560).
            // These pixel values are written directly to Cal's transform position.
            CalPos = new Vector2(Screen.width / 2, Screen.height / 2 + 20);
            CalcMiniCount++;
        }
        if(CalcMiniCount > 1)
        {
            CalcMiniCount = 0;
            CalPos = new Vector2(-1000, 0);
        }
        
        // ----- DOORS -----
        if (Doors.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D) && OpenDoors == true && Time.timeScale == 1
                && Input.GetMouseButtonDown(0))
        {
            // Here the door click needs only OpenDoors, an unpaused game and a press inside the
            // doors sprite.
            ItalyDoorSource.clip = ItalyDoor;
            ItalyDoorSource.Play();
            _animDoorLeft.SetBool("_leftdoorOpen", true);
            _animDoorRight.SetBool("_rightdoorOpen", true);
            Arrow.SetActive(true);
            Invoke("NextLevelPos", 1.0f);
        }

        if (NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D) && Time.timeScale == 1
                && Input.GetMouseButtonDown(0))
        {
            GoNext();
        }
        // These assignments run every frame, so any change a keypad method makes to CalPos or
        // TextInput appears on the next Update.
        Cal.transform.position = CalPos;
        LabelText.text = TextInput;
    }
    void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0, 0);
    }
    void OffItemText()
    {
        // Deactivates TextItem and parks it at x = -100, then enables TextToUse so its toggle
        // becomes clickable.
        TextItem.SetActive(false);
        TextItem.transform.position = new Vector2(-100, 0);
        TextToUse.SetActive(true);
    }




    /// <summary>
    /// Each Enter method plays the key sound and appends one digit to TextInput. Nothing limits the
    /// length.
    /// </summary>
    public void Enter0()
    {
        ItalySource.clip = CalculateButton;
        ItalySource.Play();
        TextInput = TextInput + 0;
    }
    public void Enter1()
    {
        ItalySource.clip = CalculateButton;
        ItalySource.Play();
        TextInput = TextInput + 1;
    }
    public void Enter2()
    {
        ItalySource.clip = CalculateButton;
        ItalySource.Play();
        TextInput = TextInput + 2;
    }
    public void Enter3()
    {
        ItalySource.clip = CalculateButton;
        ItalySource.Play();
        TextInput = TextInput + 3;
    }
    public void Enter4()
    {
        ItalySource.clip = CalculateButton;
        ItalySource.Play();
        TextInput = TextInput + 4;
    }
    public void Enter5()
    {
        ItalySource.clip = CalculateButton;
        ItalySource.Play();
        TextInput = TextInput + 5;
    }
    public void Enter6()
    {
        ItalySource.clip = CalculateButton;
        ItalySource.Play();
        TextInput = TextInput + 6;
    }
    public void Enter7()
    {
        ItalySource.clip = CalculateButton;
        ItalySource.Play();
        TextInput = TextInput + 7;
    }
    public void Enter8()
    {
        ItalySource.clip = CalculateButton;
        ItalySource.Play();
        TextInput = TextInput + 8;
    }
    public void Enter9()
    {
        ItalySource.clip = CalculateButton;
        ItalySource.Play();
        TextInput = TextInput + 9;
    }
    public void EnterApply()
    {
        // Only the exact string "124" is accepted. For example, 1, 2, 4 succeeds, while 1, 2, 5 or
        // 0, 1, 2, 4 plays the error sound and clears the entry. On success, TextInput stays
        // "124", the keypad moves away, OpenDoors is set and PlayLevelFinish runs 0.3 s later.
        if (TextInput == "124")
        {
            ItalySource.clip = CalculateAccept;
            ItalySource.Play();
            CalPos = new Vector2(-1000, 0);
            OpenDoors = true;
            Invoke("PlayLevelFinish", 0.3f);
        }
        if (TextInput != "124")
        {
            ItalySource.clip = CalculateError;
            ItalySource.Play();
            TextInput = string.Empty;
        }
    }
    public void ClearLabel()
    {
        // Empties the entry without a sound; the label updates on the next frame.
        TextInput = string.Empty;
    }

    void PlayLevelFinish()
    {
        // Closes TextImage and the keypad and resets both toggle counters, so later clicks start
        // from the closed state, then plays the finish sound.
        TextImage.SetActive(false);
        TextToUseCount = 0;
        CalPos = new Vector2(-1000, 0);
        CalcMiniCount = 0;
        ItalySource.clip = LevelFinish;
        ItalySource.Play();

    }
}
