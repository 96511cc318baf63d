/*
 * Runs a sword-ordering puzzle. The player must tap the Small, Middle, Big, Middle and Small
 * targets in that order; each correct tap reveals one sword, and a wrong tap hides them all and
 * restarts the sequence. A shared TouchCount tracks progress across TouchSmall, TouchMiddle and
 * TouchBig. Once all five swords are visible, Update sets OpenDoors. A door tap then plays the
 * opening animation and, one second later, moves the NextLevel object. Tapping NextLevel records
 * completion and loads the next Japan level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Japan9Controll : MonoBehaviour, ILevelControll
{
    GameObject Big;
    GameObject Middle;
    GameObject Small;
    /// <summary>
    /// Counts correct taps so far, from 0 to 5. It is set to 6 once the puzzle is solved; after
    /// that, further taps only raise it past every checked value and change nothing.
    /// </summary>
    public int TouchCount;
    GameObject SwordSmall1;
    GameObject SwordSmall2;
    GameObject SwordMiddle1;
    GameObject SwordMiddle2;
    GameObject SwordBig;
    /// <summary>
    /// Becomes true once all five swords are active. Nothing in this class sets it back to false.
    /// </summary>
    public bool OpenDoors;
    Animator _animDoors;
    GameObject Doors;
    GameObject NextLevel;
    GameObject Arrow;
    AudioClip LevelFinish;
    AudioClip InputSwords;

    AudioSource JapanMainSource;
    AudioClip JapanDoor;

    public void GoNext()
    {
        // Stores this level as finished in PlayerPrefs before the next scene is loaded.
        PlayerPrefs.SetInt("Japan9", 1);
        SceneManager.LoadScene("JapanLevel10");
    }

    // Use this for initialization
    void Start()
    {

        JapanDoor = Resources.Load<AudioClip>("Audio/Sound/Japan/JapanDoor");

        InputSwords = Resources.Load<AudioClip>("Audio/Sound/Japan/Sword/SwordLevel9");

        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");

        JapanMainSource = GameObject.Find("JapanMainSource").GetComponent<AudioSource>();

        NextLevel = GameObject.Find("NextLevel");

        _animDoors = GameObject.Find("Doors").GetComponent<Animator>();

        Doors = GameObject.Find("Doors");

        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);

        SwordBig = GameObject.Find("SwordBig");

        SwordSmall1 = GameObject.Find("SwordSmall1");

        SwordSmall2 = GameObject.Find("SwordSmall2");

        SwordMiddle1 = GameObject.Find("SwordMiddle1");

        SwordMiddle2 = GameObject.Find("SwordMiddle2");

        SwordBig.SetActive(false);
        SwordSmall1.SetActive(false);
        SwordSmall2.SetActive(false);
        SwordMiddle1.SetActive(false);
        SwordMiddle2.SetActive(false);

        Big = GameObject.Find("Big");
        Middle = GameObject.Find("Middle");
        Small = GameObject.Find("Small");

    }

    // Update is called once per frame
    void Update()
    {
        // Maps the mouse position to world space and tests it against each sprite's bounds. Every
        // check also needs Time.timeScale to be exactly 1, so taps are ignored at any other time
        // scale.
        Vector2 TouchScene = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        bool BigSelect = Big.GetComponent<SpriteRenderer>().bounds.Contains(TouchScene);

        if (BigSelect && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            JapanMainSource.clip = InputSwords;
            JapanMainSource.Play();
            TouchBig();
        }

        bool SmallSelect = Small.GetComponent<SpriteRenderer>().bounds.Contains(TouchScene);

        if (SmallSelect && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            JapanMainSource.clip = InputSwords;
            JapanMainSource.Play();
            TouchSmall();
        }

        bool MiddleSelect = Middle.GetComponent<SpriteRenderer>().bounds.Contains(TouchScene);

        if (MiddleSelect && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            JapanMainSource.clip = InputSwords;
            JapanMainSource.Play();
            TouchMiddle();
        }


        bool DoorsSelect = Doors.GetComponent<SpriteRenderer>().bounds.Contains(TouchScene);

        if (DoorsSelect && OpenDoors && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            JapanMainSource.clip = JapanDoor;
            JapanMainSource.Play();

            _animDoors.SetBool("_doorsOpen", true);
            Arrow.SetActive(true);

            // Runs the NextLevel move one second after the door tap, once the door animation has
            // been started.
            Invoke("NextLevelPos", 1f);


        }

        bool NextLevelSelect = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(TouchScene);

        if (NextLevelSelect && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            GoNext();


        }

        // Checked every frame; once the fifth sword shows, the doors become clickable.
        if (SwordBig.activeInHierarchy == true && SwordMiddle1.activeInHierarchy == true && SwordMiddle2.activeInHierarchy == true && SwordSmall1.activeInHierarchy == true && SwordSmall2.activeInHierarchy == true)
        {
            OpenDoors = true;
        }


    }

    void NextLevelPos()
    {
        // Places the NextLevel target at the world origin, where the player then taps it to call
        // GoNext.
        NextLevel.transform.position = new Vector2(0, 0);
    }

    void TouchSmall()
    {
        // Example: from a fresh start, a Small tap makes the count 1 and shows SwordSmall1. A
        // second Small tap makes it 2, which is wrong for Small, so everything resets.
        TouchCount++;

        if (TouchCount == 1)
        {
            SwordSmall1.SetActive(true);
        }

        if (TouchCount == 5)
        {
            SwordSmall2.SetActive(true);
            JapanMainSource.clip = LevelFinish;
            JapanMainSource.Play();
            // Jumping to 6 puts the count beyond every value the handlers test, so the solved
            // state is never reset.
            TouchCount = 6;
        }

        if (TouchCount == 2 || TouchCount == 3 || TouchCount == 4)
        {
            CloseAll();
        }


    }

    void CloseAll()
    {
        // The count goes back to 0, so the tap that failed does not count as the first step; the
        // next correct tap must again be Small.
        TouchCount = 0;
        SwordBig.SetActive(false);
        SwordMiddle1.SetActive(false);
        SwordMiddle2.SetActive(false);
        SwordSmall1.SetActive(false);
        SwordSmall2.SetActive(false);
    }

    void TouchMiddle()
    {
        TouchCount++;

        // Middle is correct only at steps 2 and 4. Counts of 1, 3 or 5 mean it was tapped out of
        // order.
        if (TouchCount == 2)
        {
            SwordMiddle1.SetActive(true);
        }

        if (TouchCount == 4)
        {
            SwordMiddle2.SetActive(true);

        }

        if (TouchCount == 1 || TouchCount == 3 || TouchCount== 5)
                {
                    CloseAll();
                }


    }

    void TouchBig()
    {
        TouchCount++;

        // Big is correct only as the third tap; any other count up to 5 resets the puzzle.
        if (TouchCount == 3)
        {
            SwordBig.SetActive(true);
        }

        if (TouchCount == 1 || TouchCount == 2 || TouchCount == 4 || TouchCount == 5)
        {
            CloseAll();
        }


    }
}
