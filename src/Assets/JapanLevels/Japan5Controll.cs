/*
 * Runs a sword-click sequence puzzle. Update tests whether a left click landed on one of four
 * sword sprites, plays that sword's clip and passes the click to TouchSwordN, which advances
 * TouchCount only inside that sword's allowed range. The ranges require 3 clicks on Sword1, then 5
 * on Sword2, 2 on Sword3 and 7 on Sword4; any other click plays the error clip and resets the
 * count to 0. Reaching 17 plays the finish clip, moves the swords away and sets OpenDoors, which
 * enables the door and NextLevel exit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Japan5Controll : MonoBehaviour, ILevelControll
{
    GameObject sword1;
    GameObject sword2;
    GameObject sword3;
    GameObject sword4;
    bool followsword1;
    bool followsword2;
    bool followsword3;
    bool followsword4;
    /// <summary>
    /// Number of correct sword clicks so far, starting at 0 by default. It is held at 16 after
    /// completion so the finish block does not rerun.
    /// </summary>
    int TouchCount;
    public bool OpenDoors;
    Animator _animDoors;
    GameObject Doors;
    GameObject NextLevel;
    GameObject Arrow;
    AudioClip Error;
    AudioClip InputSword1;
    AudioClip InputSword2;
    AudioClip InputSword3;
    AudioClip InputSword4;
    AudioClip LevelFinish;
    AudioSource JapanMainSource;
    AudioClip JapanDoor;
    public void GoNext()
    {
        PlayerPrefs.SetInt("Japan5", 1);
        SceneManager.LoadScene("JapanLevel6");
    }
    void Start()
    {
        JapanDoor = Resources.Load<AudioClip>("Audio/Sound/Japan/JapanDoor");
        Error = Resources.Load<AudioClip>("Audio/Sound/Egypt/CalculateError");
        InputSword1 = Resources.Load<AudioClip>("Audio/Sound/Japan/Sword/Sword1");
        InputSword2 = Resources.Load<AudioClip>("Audio/Sound/Japan/Sword/Sword2");
        InputSword3 = Resources.Load<AudioClip>("Audio/Sound/Japan/Sword/Sword3");
        InputSword4 = Resources.Load<AudioClip>("Audio/Sound/Japan/Sword/Sword4");
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        JapanMainSource = GameObject.Find("JapanMainSource").GetComponent<AudioSource>();
        NextLevel = GameObject.Find("NextLevel");
        _animDoors = GameObject.Find("Doors").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);
        sword1 = GameObject.Find("Sword1");
        sword2 = GameObject.Find("Sword2");
        sword3 = GameObject.Find("Sword3");
        sword4 = GameObject.Find("Sword4");
    }
    void Update()
    {
        Vector2 v2Mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        //Swords
        if (sword1.GetComponent<SpriteRenderer>().bounds.Contains(v2Mouse))
        {
            // Clicks are ignored unless Time.timeScale is exactly 1, for example while it is 0.
            if (Time.timeScale == 1)
            {
                if (Input.GetMouseButtonDown(0)) // Left Click
                {
                    // The sword's own clip starts first. If TouchSword1 then calls CloseAll, the
                    // Error clip replaces it on the same source.
                    JapanMainSource.clip = InputSword1;
                    JapanMainSource.Play();
                    TouchSword1();
                }
            }
        }
        if (sword2.GetComponent<SpriteRenderer>().bounds.Contains(v2Mouse))
        {
            if (Time.timeScale == 1)
            {
                if (Input.GetMouseButtonDown(0)) // Left Click
                {
                    JapanMainSource.clip = InputSword2;
                    JapanMainSource.Play();
                    TouchSword2();
                }
            }
        }
        if (sword3.GetComponent<SpriteRenderer>().bounds.Contains(v2Mouse))
        {
            if (Time.timeScale == 1)
            {
                if (Input.GetMouseButtonDown(0)) // Left Click
                {
                    JapanMainSource.clip = InputSword3;
                    JapanMainSource.Play();
                    TouchSword3();
                }
            }
        }
        if (sword4.GetComponent<SpriteRenderer>().bounds.Contains(v2Mouse))
        {
            if (Time.timeScale == 1)
            {
                if (Input.GetMouseButtonDown(0)) // Left Click
                {
                    JapanMainSource.clip = InputSword4;
                    JapanMainSource.Play();
                    TouchSword4();
                }
            }
        }
        //Open Doors
        if (Doors.GetComponent<SpriteRenderer>().bounds.Contains(v2Mouse))
        {
            if (OpenDoors == true)
            {
                if (Time.timeScale == 1)
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        JapanMainSource.clip = JapanDoor;
                        JapanMainSource.Play();
                        _animDoors.SetBool("_doorsOpen", true);
                        Arrow.SetActive(true);
                        Invoke("NextLevelPos", 1);
                    }
                }
            }
        }
        //NextLevel
        if (NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(v2Mouse))
        {
            if (Input.GetMouseButtonDown(0) && Time.timeScale == 1)
            {
                GoNext();
            }
        }
        // Runs after the sword checks in the same frame, so the seventh Sword4 click completes the
        // level at once. Dropping the count to 16 stops this block from firing again on the next
        // frame.
        if (TouchCount == 17)
        {
            TouchCount = 16;
            JapanMainSource.clip = LevelFinish;
            JapanMainSource.Play();
            // Moves all four swords to (-100, 0), taking their bounds away from where they were
            // clicked.
            sword1.transform.position = new Vector2(-100, 0);
            sword2.transform.position = new Vector2(-100, 0);
            sword3.transform.position = new Vector2(-100, 0);
            sword4.transform.position = new Vector2(-100, 0);

            OpenDoors = true;       
        }
    }
    void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0, 0);
    }
    //The Level Code Begin Here......
    void TouchSword1()
    {
        // Counts 0 to 2 accept Sword1, so it takes three clicks from the start, moving the count
        // 0→1→2→3.
        if (TouchCount >= 0 && TouchCount <= 2)
        {
            TouchCount += 1;
        }
        else
        {
            CloseAll();
        }
    }
    void TouchSword2()
    {
        // Counts 3 to 7 accept Sword2, so five clicks take the count from 3 to 8.
        if (TouchCount >= 3 && TouchCount <= 7)
        {
            TouchCount += 1;
        }
        else
        {
            CloseAll();
        }
    }
    void TouchSword3()
    {
        // Counts 8 and 9 accept Sword3, so two clicks reach 10.
        if (TouchCount >= 8 && TouchCount <= 9)
        {
            TouchCount += 1;
        }
        else
        {
            CloseAll();
        }
    }
    void TouchSword4()
    {
        // Counts 10 to 16 accept Sword4, so seven clicks reach 17, which Update detects.
        if (TouchCount >= 10 && TouchCount <= 16)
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
        // Any out-of-order click loses all progress, and the sequence must be repeated from
        // Sword1.
        JapanMainSource.clip = Error;
        JapanMainSource.Play();
        TouchCount = 0;
    }
}
