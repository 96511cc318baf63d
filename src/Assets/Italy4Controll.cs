/*
 * Runs the fourth Italy level, where four pictures must be clicked in the order 1, 2, 3, 4, 2.
 * CheckCount holds how many correct clicks have been made. Each Input method adds one and accepts
 * only if the new count equals its expected step; otherwise it plays the error sound and resets to
 * zero. The fifth step, handled in Input2, plays the finish sound, sets OpenDoors and half a
 * second later moves the pictures off screen. The door and NextLevel clicks then work as in the
 * other levels.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Italy4Controll : MonoBehaviour, ILevelControll
{
    GameObject PicturesAnim;
    GameObject Picture1, Picture2, Picture3, Picture4;
    string InputPicture;
    int Input1Picture, Input2Picture, Input3Picture, Input4Picture;
    /// <summary>
    /// Steps completed so far: 0 before any correct click and 1 to 5 during the sequence. It is set
    /// to 6 after completion.
    /// </summary>
    int CheckCount;
    AudioClip CalculateError;
    AudioClip CalculateAccept;
    AudioClip LevelFinish;
    AudioSource Italy4DoorSource;
    AudioSource Italy4Source;
    AudioClip ItalyDoor;
    public bool OpenDoors;
    Animator _animDoorLeft;
    Animator _animDoorRight;
    GameObject Doors;
    GameObject NextLevel;
    GameObject Arrow;

    public void GoNext()
    {
        // Stores the completion flag under the Italy4 key, then loads the next scene.
        PlayerPrefs.SetInt("Italy4", 1);
        SceneManager.LoadScene("ItalyScene5");
    }
    void Start()
    {
        NextLevel = GameObject.Find("NextLevel");
        _animDoorLeft = GameObject.Find("DoorLeft").GetComponent<Animator>();
        _animDoorRight = GameObject.Find("DoorRight").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);

        PicturesAnim = GameObject.Find("PicturesAnim");
        Italy4DoorSource = GameObject.Find("Italy4DoorSource").GetComponent<AudioSource>();
        Italy4Source = GameObject.Find("Italy4Source").GetComponent<AudioSource>();
        CalculateError = Resources.Load<AudioClip>("Audio/Sound/Egypt/CalculateError");
        CalculateAccept = Resources.Load<AudioClip>("Audio/Sound/Egypt/CalculateAccept");
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        ItalyDoor = Resources.Load<AudioClip>("Audio/Sound/Italy/ItalyDoor");
        CheckCount = 0;
        Picture1 = GameObject.Find("Picture1");
        Picture2 = GameObject.Find("Picture2");
        Picture3 = GameObject.Find("Picture3");
        Picture4 = GameObject.Find("Picture4");
    }
    void Update()
    {
        Vector2 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        bool IsOn1 = Picture1.GetComponent<SpriteRenderer>().bounds.Contains(pos);
        // Each picture is tested on its own. If the pointer lies inside two pictures' bounds, both
        // Input methods run in the same frame.
        if (IsOn1 && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            Input1();
        }
        bool IsOn2 = Picture2.GetComponent<SpriteRenderer>().bounds.Contains(pos);
        if (IsOn2 && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            Input2();
        }
        bool IsOn3 = Picture3.GetComponent<SpriteRenderer>().bounds.Contains(pos);
        if (IsOn3 && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            Input3();
        }
        bool IsOn4 = Picture4.GetComponent<SpriteRenderer>().bounds.Contains(pos);
        if (IsOn4 && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            Input4();
        }
        bool IsOnDoors = Doors.GetComponent<SpriteRenderer>().bounds.Contains(pos);
        if (IsOnDoors && OpenDoors && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            Italy4Source.clip = ItalyDoor;
            Italy4Source.Play();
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
    }
    private void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0, 0);
    }
    /// <summary>
    /// From 0, a click gives 1 and is accepted. From 2, a click gives 3, which is not 1, so it
    /// plays the error sound and resets to 0.
    /// </summary>
    private void Input1()
    {
        CheckCount++;

        if (CheckCount == 1)
        {
            Italy4Source.clip = CalculateAccept;
            Italy4Source.Play();
            Debug.Log("Ok1");
        }
        // After completion the count is 6, so a click here makes it 7 and resets to 0. OpenDoors
        // stays true.
        if (CheckCount != 1)
        {
            Italy4Source.clip = CalculateError;
            Italy4Source.Play();
            Debug.Log("Nope1");
            CheckCount = 0;
        }
    }
    private void Input2()
    {
        CheckCount++;

        if (CheckCount == 2)
        {
            Italy4Source.clip = CalculateAccept;
            Italy4Source.Play();
            Debug.Log("Ok2");
        }
        // Picture 2 is valid at step 2 and at step 5. After 1, 2, 3, 4 the count is 4; this click
        // makes 5 and completes the puzzle.
        if (CheckCount != 2 && CheckCount != 5)
        {
            Italy4Source.clip = CalculateError;
            Italy4Source.Play();
            Debug.Log("Nope2");
            CheckCount = 0;
        }
        else if (CheckCount == 5)
        {
            // The value 6 matches no step, so any later picture click counts as an error and
            // resets the count.
            CheckCount = 6;
            // The finish clip plays on the door source, so it can sound alongside the accept clip
            // on the main source.
            Italy4DoorSource.clip = LevelFinish;
            Italy4DoorSource.Play();
            // Invoke looks the method up by name, so renaming OffPictures would stop this call
            // from running.
            Invoke("OffPictures",0.5f);
            OpenDoors = true;
            Italy4Source.clip = CalculateAccept;
            Italy4Source.Play();
        }
    }
    private void Input3()
    {
        CheckCount++;

        if (CheckCount == 3)
        {
            Italy4Source.clip = CalculateAccept;
            Italy4Source.Play();
            Debug.Log("Ok3");
        }
        if (CheckCount != 3)
        {
            Italy4Source.clip = CalculateError;
            Italy4Source.Play();
            Debug.Log("Nope3");
            CheckCount = 0;
        }
    }
    private void Input4()
    {
        CheckCount++;

        if (CheckCount == 4)
        {
            Italy4Source.clip = CalculateAccept;
            Italy4Source.Play();
            Debug.Log("Ok4");
        }
        if (CheckCount != 4)
        {
            Italy4Source.clip = CalculateError;
            Italy4Source.Play();
            Debug.Log("Nope4");
            CheckCount = 0;
        }
    }
    private void OffPictures()
    {
        // The pictures stay active. Update keeps testing their bounds, now at (-100, 0).
        PicturesAnim.transform.position = new Vector2(-100, 0);
        Picture1.transform.position = new Vector2(-100, 0);
        Picture2.transform.position = new Vector2(-100, 0);
        Picture3.transform.position = new Vector2(-100, 0);
        Picture4.transform.position = new Vector2(-100, 0);
    }
}
