/*
 * Runs a drag-and-drop level in which pieces P2 to P6 follow the pointer on both axes while held.
 * The P2TriggerCheck to P6TriggerCheck scripts set the matching public flags when a piece reaches
 * its target. Once all five flags are true, the finish sound plays and the doors unlock. Clicking
 * the doors opens them and, after one second, moves the NextLevel sprite to the origin, where a
 * click saves progress and loads the next scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Japan8Controll : MonoBehaviour, ILevelControll
{
    private GameObject P1;
    private GameObject P2;
    private GameObject P3;
    private GameObject P4;
    private GameObject P5;
    private GameObject P6;
    private bool follow2;
    private bool follow3;
    private bool follow4;
    private bool follow5;
    private bool follow6;
    /// <summary>
    /// The trigger scripts set these to true through GameObject.Find; this class only reads them
    /// and clears p2ok.
    /// </summary>
    public bool p2ok;
    public bool p3ok;
    public bool p4ok;
    public bool p5ok;
    public bool p6ok;

    /// <summary>
    /// Unlocks the door click; it is set only when all five flags are true.
    /// </summary>
    public bool OpenDoors;
    Animator _animDoors;
    private GameObject Doors;
    private GameObject NextLevel;
    private GameObject Arrow;
    private AudioClip LevelFinish;
    private AudioSource JapanMainSource;
    AudioClip JapanDoor;

    /// <summary>
    /// Records the level under the PlayerPrefs key "Japan8" with value 1 and loads the
    /// "JapanLevel9" scene by name.
    /// </summary>
    public void GoNext()
    {
        PlayerPrefs.SetInt("Japan8", 1);
        UnityEngine.SceneManagement.SceneManager.LoadScene("JapanLevel9");
    }


    void Start()
    {
        JapanDoor = Resources.Load<AudioClip>("Audio/Sound/Japan/JapanDoor");
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        JapanMainSource = GameObject.Find("JapanMainSource").GetComponent<AudioSource>();

        P1 = GameObject.Find("P1");
        P2 = GameObject.Find("P2");
        P3 = GameObject.Find("P3");
        P4 = GameObject.Find("P4");
        P5 = GameObject.Find("P5");
        P6 = GameObject.Find("P6");

        NextLevel = GameObject.Find("NextLevel");

        _animDoors = GameObject.Find("Doors").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        // Arrow is found before it is hidden, because GameObject.Find skips inactive objects.
        Arrow.SetActive(false);

    }


    void Update()
    {
        Vector2 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // Clearing p2ok after the finish step makes it fire once. It could only repeat if p2ok
        // were set again, and P2TriggerCheck deactivates its own object on success, which stops
        // its trigger callbacks.
        if(p2ok == true && p3ok == true && p4ok == true && p5ok == true && p6ok == true)
        {
            JapanMainSource.clip = LevelFinish;
            JapanMainSource.Play();

            p2ok = false;
            OpenDoors = true;
        }


        bool item2 = P2.GetComponent<SpriteRenderer>().bounds.Contains(touchPos);
        // A drag starts only on the press frame, with the pointer over the piece and
        // Time.timeScale equal to 1. Leaving the bounds ends it, and the bounds are tested at the
        // piece's previous-frame position, so a quick pointer move can drop the piece.
        if (item2 == true && Time.timeScale == 1)    //условие
        {
            if (Input.GetMouseButtonDown(0))    //нажатие
            {
                follow2 = true;
            }

            if (Input.GetMouseButtonUp(0))     //отжатие
            {
                follow2 = false;
            }
        }
        if (!item2)
        {
            follow2 = false;
        }

        //мышка передвигает куб
        if (follow2)
        {
            // The piece centre snaps to the pointer's x and y, with z set to 0.
            P2.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }

        if (!follow2)    //если не тянем
        {
            // Keeps x and y and sets z to 0 through the Vector2 conversion.
            P2.transform.position = new Vector2(P2.transform.position.x, P2.transform.position.y);
        }


        // P3 to P6 are blocked while the pointer is over P2, so P2 wins an overlap. P3 to P6 have
        // no such order among themselves, so two of them under the pointer can be dragged
        // together.
        bool item3 = !item2 && P3.GetComponent<SpriteRenderer>().bounds.Contains(touchPos);
        if (item3 == true && Time.timeScale == 1)    //условие
        {
            if (Input.GetMouseButtonDown(0))    //нажатие
            {
                follow3 = true;
            }

            if (Input.GetMouseButtonUp(0))     //отжатие
            {
                follow3 = false;
            }
        }
        if (!item3)
        {
            follow3 = false;
        }

        //мышка передвигает куб
        if (follow3)
        {
            P3.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }

        if (!follow3)    //если не тянем
        {
            P3.transform.position = new Vector2(P3.transform.position.x, P3.transform.position.y);
        }

        bool item4 = !item2 && P4.GetComponent<SpriteRenderer>().bounds.Contains(touchPos);
        if (item4 == true && Time.timeScale == 1)    //условие
        {
            if (Input.GetMouseButtonDown(0))    //нажатие
            {
                follow4 = true;
            }

            if (Input.GetMouseButtonUp(0))     //отжатие
            {
                follow4 = false;
            }
        }
        if (!item4)
        {
            follow4 = false;
        }

        //мышка передвигает куб
        if (follow4)
        {
            P4.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }

        if (!follow4)    //если не тянем
        {
            P4.transform.position = new Vector2(P4.transform.position.x, P4.transform.position.y);
        }

        bool item5 = !item2 && P5.GetComponent<SpriteRenderer>().bounds.Contains(touchPos);
        if (item5 == true && Time.timeScale == 1)    //условие
        {
            if (Input.GetMouseButtonDown(0))    //нажатие
            {
                follow5 = true;
            }

            if (Input.GetMouseButtonUp(0))     //отжатие
            {
                follow5 = false;
            }
        }
        if (!item5)
        {
            follow5 = false;
        }

        //мышка передвигает куб
        if (follow5)
        {
            P5.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }

        if (!follow5)    //если не тянем
        {
            P5.transform.position = new Vector2(P5.transform.position.x, P5.transform.position.y);
        }

        bool item6 = !item2 && P6.GetComponent<SpriteRenderer>().bounds.Contains(touchPos);
        if (item6 == true && Time.timeScale == 1)    //условие
        {
            if (Input.GetMouseButtonDown(0))    //нажатие
            {
                follow6 = true;
            }

            if (Input.GetMouseButtonUp(0))     //отжатие
            {
                follow6 = false;
            }
        }
        if (!item6)
        {
            follow6 = false;
        }

        //мышка передвигает куб
        if (follow6)
        {
            P6.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }

        if (!follow6)    //если не тянем
        {
            P6.transform.position = new Vector2(P6.transform.position.x, P6.transform.position.y);
        }

        if (item2 == true)
        {
            item3 = false;
            item4 = false;
            item5 = false;
            item6 = false;
        }

        bool doors = Doors.GetComponent<SpriteRenderer>().bounds.Contains(touchPos);

        // Door clicks need OpenDoors; each accepted click replays the sound and schedules another
        // NextLevelPos by name.
        if(doors == true && OpenDoors == true && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            JapanMainSource.clip = JapanDoor;
            JapanMainSource.Play();

            _animDoors.SetBool("_doorsOpen", true);
            Arrow.SetActive(true);
            Invoke("NextLevelPos", 1);
        }

        bool nextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(touchPos);

        // There is no OpenDoors check: the click only needs the pointer over the NextLevel sprite,
        // wherever that sprite is.
        if (nextLevel == true && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            GoNext();
        }
    }

    void NextLevelPos()
    {
        // Invoke calls this method by its name, so renaming it breaks the call without a compile
        // error.
        NextLevel.transform.position = new Vector2(0, 0);
    }

}
