/*
 * Runs one puzzle level by testing, every frame, whether the pointer lies inside each sprite's
 * bounds. Clicking a preview plays a sound and animates it; one second later the preview is moved
 * away and an item appears, and clicks on that item show and hide a play board in turn. Six board
 * buttons can be dragged vertically while the pointer stays over them. The public ButtonCount is
 * only reset, tested and bumped here; when it equals 6 the finish sound plays and the doors
 * unlock. Clicking the unlocked doors opens them, and after one second the NextLevel sprite moves
 * to the origin, where a click saves progress and loads the next scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Japan7Controll : MonoBehaviour, ILevelControll
{
    private GameObject BoardPreview;
    private GameObject BoardPreviewItem;
    /// <summary>
    /// Counts item clicks since the board was last hidden; between frames it only holds 0 or 1,
    /// because Update resets it as soon as it passes 1.
    /// </summary>
    private int BoardInputes;
    private GameObject BoardPlay;
    private GameObject BoardButton1;
    private GameObject BoardButton2;
    private GameObject BoardButton3;
    private GameObject BoardButton4;
    private GameObject BoardButton5;
    private GameObject BoardButton6;
    /// <summary>
    /// Per-button drag flags: each is set by a press over its button and cleared on release or as
    /// soon as the pointer leaves that button's sprite bounds.
    /// </summary>
    private bool followbutton1;
    private bool followbutton2;
    private bool followbutton3;
    private bool followbutton4;
    private bool followbutton5;
    private bool followbutton6;
    /// <summary>
    /// Update compares this counter with 6; after the finish step it is left at 7 so that step
    /// cannot repeat.
    /// </summary>
    public int ButtonCount;
    Animator _animBoard;

    /// <summary>
    /// Unlocks the door click; only the finish step in Update sets it.
    /// </summary>
    public bool OpenDoors;
    Animator _animDoors;
    private GameObject Doors;
    private GameObject NextLevel;
    private GameObject Arrow;

    private AudioClip PickItem;
    private AudioClip LevelFinish;
    /// <summary>
    /// Every effect in the level uses this one source, so assigning a new clip and calling Play
    /// cuts off whatever was playing.
    /// </summary>
    private AudioSource JapanMainSource;

    AudioClip JapanDoor;

    /// <summary>
    /// Marks this level done under the PlayerPrefs key "Japan7" with value 1, then loads the
    /// "JapanLevel8" scene by name; that scene must be in the build's scene list.
    /// </summary>
    public void GoNext()
    {
        PlayerPrefs.SetInt("Japan7", 1);
        UnityEngine.SceneManagement.SceneManager.LoadScene("JapanLevel8");
    }


    void Start()
    {
        // Resources.Load paths are relative to a Resources folder and return null when no clip
        // exists at that path.
        JapanDoor = Resources.Load<AudioClip>("Audio/Sound/Japan/JapanDoor");
        PickItem = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        JapanMainSource = GameObject.Find("JapanMainSource").GetComponent<AudioSource>();

        ButtonCount = 0;

        BoardPreview = GameObject.Find("BoardPreview");
        _animBoard = GameObject.Find("BoardPreview").GetComponent<Animator>();
        BoardPreviewItem = GameObject.Find("BoardPreviewItem");
        // The item is looked up before it is hidden because GameObject.Find only returns active
        // objects; after this it can only be reached through the field. BoardPlay and Arrow below
        // follow the same order.
        BoardPreviewItem.SetActive(false);
        BoardPlay = GameObject.Find("BoardPlay");
        BoardButton1 = GameObject.Find("BoardButton1");
        BoardButton2 = GameObject.Find("BoardButton2");
        BoardButton3 = GameObject.Find("BoardButton3");
        BoardButton4 = GameObject.Find("BoardButton4");
        BoardButton5 = GameObject.Find("BoardButton5");
        BoardButton6 = GameObject.Find("BoardButton6");
        BoardPlay.SetActive(false);
        BoardInputes = 0;

        NextLevel = GameObject.Find("NextLevel");

        _animDoors = GameObject.Find("Doors").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);

    }


    void Update()
    {
        // Converting to Vector2 drops the z value; the later Bounds.Contains calls widen it back
        // with z = 0, so each sprite's bounds must span z = 0 for hits to register.
        Vector2 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // 1-st item preview to play button

        bool boardPreview = BoardPreview.GetComponent<SpriteRenderer>().bounds.Contains(touchPos);

        // A click counts only on the frame the left button goes down and only while Time.timeScale
        // is exactly 1. Each accepted press replays the sound and schedules another
        // OffBoardPreview.
        if(boardPreview == true && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        { 
            JapanMainSource.clip = PickItem;
            JapanMainSource.Play();
            _animBoard.SetBool("_boardpick", true);
            // Invoke finds the method by its name after one second of scaled time, so renaming
            // OffBoardPreview breaks the call without a compile error.
            Invoke("OffBoardPreview", 1);
        }

        bool boardPreviewItem = BoardPreviewItem.GetComponent<SpriteRenderer>().bounds.Contains(touchPos);

        if (boardPreviewItem == true && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            JapanMainSource.clip = PickItem;
            JapanMainSource.Play();

            BoardPlay.SetActive(true);
            // Trace: the first click shows the board and sets the count to 1; the second shows it
            // again and raises the count to 2, so the check below hides the board and resets the
            // count to 0.
            BoardInputes++;
        }

        if(BoardInputes > 1)
        {
            BoardInputes = 0;
            BoardPlay.SetActive(false);
        }

        //буфф для нажатия всех кнопок, нажимать и тягать можно мгновенно

        bool board1 = BoardButton1.GetComponent<SpriteRenderer>().bounds.Contains(touchPos);
        // This drag has no Time.timeScale check. The bounds test uses the button's position from
        // the previous frame, so a pointer that moves off the sprite within one frame, sideways or
        // by a large vertical jump, ends the drag.
        if (board1)
        {
            if (Input.GetMouseButtonDown(0))    //нажатие
            {
                followbutton1 = true;
            }

            if (Input.GetMouseButtonUp(0))     //отжатие
            {
                followbutton1 = false;
            }
        }
        if (!board1)
        {
            followbutton1 = false;
        }

        //мышка передвигает куб
        if (followbutton1)
        {
            // Only y follows the pointer; x is kept and z is forced to 0, so the button slides
            // along a fixed vertical line.
            BoardButton1.transform.position = new Vector3(BoardButton1.transform.position.x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }

        if (!followbutton1)    //если не тянем
        {
            // When the button is not being dragged, it keeps its x and y and only z is set to 0.
            BoardButton1.transform.position = new Vector3(BoardButton1.transform.position.x, BoardButton1.transform.position.y, 0);
        }

        //2

        bool board2 = BoardButton2.GetComponent<SpriteRenderer>().bounds.Contains(touchPos);
        if (board2)
        {
            if (Input.GetMouseButtonDown(0))    //нажатие
            {
                followbutton2 = true;
            }

            if (Input.GetMouseButtonUp(0))     //отжатие
            {
                followbutton2 = false;
            }
        }
        if (!board2)
        {
            followbutton2 = false;
        }

        //мышка передвигает куб
        if (followbutton2)
        {
            BoardButton2.transform.position = new Vector3(BoardButton2.transform.position.x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }

        if (!followbutton2)    //если не тянем
        {
            BoardButton2.transform.position = new Vector3(BoardButton2.transform.position.x, BoardButton2.transform.position.y, 0);
        }

        //3

        bool board3 = BoardButton3.GetComponent<SpriteRenderer>().bounds.Contains(touchPos);
        if (board3)
        {
            if (Input.GetMouseButtonDown(0))    //нажатие
            {
                followbutton3 = true;
            }

            if (Input.GetMouseButtonUp(0))     //отжатие
            {
                followbutton3 = false;
            }
        }
        if (!board3)
        {
            followbutton3 = false;
        }

        //мышка передвигает куб
        if (followbutton3)
        {
            BoardButton3.transform.position = new Vector3(BoardButton3.transform.position.x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }

        if (!followbutton3)    //если не тянем
        {
            BoardButton3.transform.position = new Vector3(BoardButton3.transform.position.x, BoardButton3.transform.position.y, 0);
        }
        //4

        bool board4 = BoardButton4.GetComponent<SpriteRenderer>().bounds.Contains(touchPos);
        if (board4)
        {
            if (Input.GetMouseButtonDown(0))    //нажатие
            {
                followbutton4 = true;
            }

            if (Input.GetMouseButtonUp(0))     //отжатие
            {
                followbutton4 = false;
            }
        }
        if (!board4)
        {
            followbutton4 = false;
        }

        //мышка передвигает куб
        if (followbutton4)
        {
            BoardButton4.transform.position = new Vector3(BoardButton4.transform.position.x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }

        if (!followbutton4)    //если не тянем
        {
            BoardButton4.transform.position = new Vector3(BoardButton4.transform.position.x, BoardButton4.transform.position.y, 0);
        }

        //5

        bool board5 = BoardButton5.GetComponent<SpriteRenderer>().bounds.Contains(touchPos);
        if (board5)
        {
            if (Input.GetMouseButtonDown(0))    //нажатие
            {
                followbutton5 = true;
            }

            if (Input.GetMouseButtonUp(0))     //отжатие
            {
                followbutton5 = false;
            }
        }
        if (!board5)
        {
            followbutton5 = false;
        }

        //мышка передвигает куб
        if (followbutton5)
        {
            BoardButton5.transform.position = new Vector3(BoardButton5.transform.position.x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }

        if (!followbutton5)    //если не тянем
        {
            BoardButton5.transform.position = new Vector3(BoardButton5.transform.position.x, BoardButton5.transform.position.y, 0);
        }

        //6

        bool board6 = BoardButton6.GetComponent<SpriteRenderer>().bounds.Contains(touchPos);
        if (board6)
        {
            if (Input.GetMouseButtonDown(0))    //нажатие
            {
                followbutton6 = true;
            }

            if (Input.GetMouseButtonUp(0))     //отжатие
            {
                followbutton6 = false;
            }
        }
        if (!board6)
        {
            followbutton6 = false;
        }

        //мышка передвигает куб
        if (followbutton6)
        {
            BoardButton6.transform.position = new Vector3(BoardButton6.transform.position.x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }

        if (!followbutton6)    //если не тянем
        {
            BoardButton6.transform.position = new Vector3(BoardButton6.transform.position.x, BoardButton6.transform.position.y, 0);
        }

        // This check runs after the drags each frame; setting ButtonCount to 7 makes it fire once,
        // and the play board is hidden as the doors unlock.
        if (ButtonCount == 6)
        {
            JapanMainSource.clip = LevelFinish;
            JapanMainSource.Play();

            ButtonCount = 7;
            OpenDoors = true;
            BoardPlay.SetActive(false);
        }


        bool doors = Doors.GetComponent<SpriteRenderer>().bounds.Contains(touchPos);

        // Door clicks do nothing until OpenDoors is set; after that, each click replays the door
        // sound and schedules another NextLevelPos.
        if (doors == true && OpenDoors == true && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            JapanMainSource.clip = JapanDoor;
            JapanMainSource.Play();

            _animDoors.SetBool("_doorsOpen", true);
            Arrow.SetActive(true);
            Invoke("NextLevelPos", 1);
        }

        bool nextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(touchPos);

        // There is no OpenDoors check here: a click works wherever the NextLevel sprite is, and
        // NextLevelPos is what brings it to the origin.
        if (nextLevel == true && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            GoNext();
        }
    }

    void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0, 0);
    }

    void OffBoardPreview()
    {
        // Keeps the preview active but moves it to x = -100, y = 0 (z becomes 0), then shows the
        // item that the click handler in Update tests.
        BoardPreview.transform.position = new Vector2(-100, 0);
        BoardPreviewItem.SetActive(true);
    }
}
