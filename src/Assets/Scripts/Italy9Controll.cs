/*
 * Runs a level solved by clicking three statues in one fixed order, with TouchCount as the only
 * progress state. The order is Statue2 four times, Statue3 nine times, then Statue1 seven times.
 * Any click outside its range plays an error and restarts at zero. On reaching 20, Update plays
 * the finish sound and, after 0.5 s, OffAll moves the statues and colours away and sets OpenDoors.
 * The doors, arrow and NextLevel then behave as the door click and next-level click do in the
 * other levels.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Italy9Controll:MonoBehaviour,ILevelControll
{
    GameObject Statue1, Statue2, Statue3;
    GameObject Color1, Color2, Color3;
    /// <summary>
    /// Counts the clicks of the sequence: 0 to 3 expect Statue2, 4 to 12 Statue3, and 13 to 19
    /// Statue1. A value of 20 means solved, and 21 marks the finish as already handled.
    /// </summary>
    int TouchCount;
    public bool OpenDoors;
    Animator _animDoorLeft, _animDoorRight;
    GameObject Doors;
    GameObject NextLevel, Arrow;
    AudioClip CalculateError;
    AudioSource ItalyDoorSource;
    AudioClip ItalyDoor, InputStatue;
    AudioSource ItalySource;
    AudioClip LevelFinish;
    public void GoNext()
    {
        // Stores 1 under the key Italy9 before loading ItalyScene10.
        PlayerPrefs.SetInt("Italy9", 1);
        SceneManager.LoadScene("ItalyScene10");
    }
    void Start()
    {
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        ItalyDoorSource = GameObject.Find("ItalyDoorSource").GetComponent<AudioSource>();
        ItalyDoor = Resources.Load<AudioClip>("Audio/Sound/Italy/ItalyDoor");
        InputStatue = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");
        ItalySource = GameObject.Find("ItalySource").GetComponent<AudioSource>();
        CalculateError = Resources.Load<AudioClip>("Audio/Sound/Egypt/CalculateError");
        NextLevel = GameObject.Find("NextLevel");
        _animDoorLeft = GameObject.Find("DoorLeft").GetComponent<Animator>();
        _animDoorRight = GameObject.Find("DoorRight").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);
        Statue1 = GameObject.Find("Statue1");
        Statue2 = GameObject.Find("Statue2");
        Statue3 = GameObject.Find("Statue3");
        Color1 = GameObject.Find("Color1");
        Color2 = GameObject.Find("Color2");
        Color3 = GameObject.Find("Color3");
    }
    void Update()
    {
        // Each statue click plays the same sound before it is judged, so a wrong click is followed
        // by the error clip on the same source.
        Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        bool thisStatue1 = Statue1.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        if (thisStatue1 == true && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            ItalySource.clip = InputStatue;
            ItalySource.Play();
            TouchStatue1();
        }
        bool thisStatue2 = Statue2.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        if (thisStatue2 == true && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            ItalySource.clip = InputStatue;
            ItalySource.Play();
            TouchStatue2();
        }
        bool thisStatue3 = Statue3.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        if (thisStatue3 == true && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            ItalySource.clip = InputStatue;
            ItalySource.Play();
            TouchStatue3();
        }

        bool thisDoors = Doors.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        if (thisDoors == true && OpenDoors == true && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            ItalyDoorSource.clip = ItalyDoor;
            ItalyDoorSource.Play();
            _animDoorLeft.SetBool("_leftdoorOpen", true);
            _animDoorRight.SetBool("_rightdoorOpen", true);
            Arrow.SetActive(true);
            Invoke("NextLevelPos", 1f);
        }
        bool thisNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        if (thisNextLevel == true && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            GoNext();
        }

        // Jumping to 21 at once makes the finish sound and OffAll run only once, since 20 is never
        // seen again.
        if(TouchCount == 20)
        {
            TouchCount = 21;
            ItalySource.clip = LevelFinish;
            ItalySource.Play();
            Invoke("OffAll", 0.5f);
        }
    }
    void OffAll()
    {
        // Once OpenDoors is set, the door click in Update opens the doors.
        OpenDoors = true;
        Color1.transform.position = new Vector2(-100f, 0f);
        Color2.transform.position = new Vector2(-100f, 0f);
        Color3.transform.position = new Vector2(-100f, 0f);
        Statue1.transform.position = new Vector2(-100f, 0f);
        Statue2.transform.position = new Vector2(-100f, 0f);
        Statue3.transform.position = new Vector2(-100f, 0f);
    }

    void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0f, 0f);
    }
    void TouchStatue1()
    {
        // Accepts only the last seven clicks. For example, at count 19 a click makes it 20, which
        // Update then treats as solved.
        if(TouchCount >= 13 && TouchCount <= 19)
        {
            TouchCount += 1;
        }
        else
        {
            CloseAll();
        }
    }
    void TouchStatue2()
    {
        // Accepts the first four clicks. A Statue2 click at count 5 falls outside the range and
        // resets the count to 0.
        if (TouchCount >= 0 && TouchCount <= 3)
        {
            TouchCount += 1;
        }
        else
        {
            CloseAll();
        }
    }
    void TouchStatue3()
    {
        // Accepts nine clicks, at counts 4 to 12. A Statue3 click at count 0 resets the count
        // instead.
        if (TouchCount >= 4 && TouchCount <= 12)
        {
            TouchCount += 1;
        }
        else
        {
            CloseAll();
        }
    }
    void CloseAll()
    {
        // Resets the whole sequence to zero, not just the current step.
        ItalySource.clip = CalculateError;
        ItalySource.Play();
        TouchCount = 0;
    }
}
