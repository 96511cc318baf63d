/*
 * Runs one level scene by testing the mouse against sprite bounds every frame. Clicking
 * PaperGround or BrushGround plays a pick sound and starts its animation; a second later it
 * reveals PaperItem or BrushItem and moves the ground piece to x = -100. Clicking those items
 * toggles Paper or Brush, and Brush can be dragged. The public flags Trigger1–Trigger8, which this
 * class never sets true, light sl1, sl2 and sl3 in groups, and together they finish the level and
 * enable the doors. Clicking the open doors later brings NextLevel to the origin, and clicking
 * NextLevel records progress and loads the level-select scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Japan10Controll : MonoBehaviour, ILevelControll
{
    //---------------------------------------------------------
    //Paper Ground
    GameObject PaperGround;
    GameObject BrushGround;
    GameObject PaperGroundItem;
    GameObject BrushGroundItem;
    Animator _animPaper;
    Animator _animBrush;
    GameObject PaperItem;
    GameObject BrushItem;
    /// <summary>
    /// paperInputes and brushInputes count clicks on the item since it was last hidden. Update
    /// resets a count once it passes 1, so clicks alternate between show and hide.
    /// </summary>
    int paperInputes;
    int brushInputes;
    //---------------------------------------------------------
    GameObject Paper;
    GameObject Brush;
    /// <summary>
    /// True from a mouse-down over Brush until any mouse-up. While it is true, Brush follows the
    /// cursor.
    /// </summary>
    bool brushfollow;
    GameObject LineDraw;
    public bool startDraw;
    GameObject sl3;
    GameObject sl2;
    GameObject sl1;
    /// <summary>
    /// Update checks these in groups 1–3, 4–6 and 7–8, plus all eight together. This class only
    /// ever writes Trigger1, clearing it when the level finishes.
    /// </summary>
    public bool Trigger1;
    public bool Trigger2;
    public bool Trigger3;
    public bool Trigger4;
    public bool Trigger5;
    public bool Trigger6;
    public bool Trigger7;
    public bool Trigger8;
    //---------------------------------------------------------
    public bool OpenDoors;
    Animator _animDoors;
    GameObject Doors;
    GameObject NextLevel;
    GameObject Arrow;
    //---------------------------------------------------------
    AudioClip LevelFinish;
    AudioClip PickItem;
    AudioSource JapanMainSource;
    AudioClip JapanDoor;
    //---------------------------------------------------------
    public void GoNext()
    {
        // Stores completion under the key Japan10. LoadScene completes after this frame, so the
        // log line below still runs.
        PlayerPrefs.SetInt("Japan10", 1);
        SceneManager.LoadScene("JapanLevelsSelect");
        Debug.Log("End Japan 10...");
    }
    //---------------------------------------------------------
    void Start()
    {
        // Every name looked up in Start must exist in the scene, or the GetComponent and SetActive
        // calls that follow throw.
        JapanDoor = Resources.Load<AudioClip>("Audio/Sound/Japan/JapanDoor");
        PickItem = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        JapanMainSource = GameObject.Find("JapanMainSource").GetComponent<AudioSource>();
        NextLevel = GameObject.Find("NextLevel");
        _animDoors = GameObject.Find("Doors").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        // Each object is hidden only after Find has cached it, because GameObject.Find skips
        // inactive objects. The same order holds for the sl, Paper, Brush and item objects below.
        Arrow.SetActive(false);
        //----------------------------------------------------
        sl1 = GameObject.Find("sl1");
        sl2 = GameObject.Find("sl2");
        sl3 = GameObject.Find("sl3");
        sl1.SetActive(false);
        sl2.SetActive(false);
        sl3.SetActive(false);
        //----------------------------------------------------
        LineDraw = GameObject.Find("LineDraw");
        Paper = GameObject.Find("Paper");
        Brush = GameObject.Find("Brush");
        Paper.SetActive(false);
        Brush.SetActive(false);
        //----------------------------------------------------
        PaperGround = GameObject.Find("PaperGround");
        BrushGround = GameObject.Find("BrushGround");
        _animPaper = GameObject.Find("PaperGround").GetComponent<Animator>();
        _animBrush = GameObject.Find("BrushGround").GetComponent<Animator>();
        PaperItem = GameObject.Find("PaperItem");
        BrushItem = GameObject.Find("BrushItem");
        PaperItem.SetActive(false);
        BrushItem.SetActive(false);
    }

    void Update()
    {
        // The == true binds only to Trigger3, so this is just "all three set". Nothing in this
        // class hides sl1 again.
        if (Trigger1 && Trigger2 && Trigger3 == true)
        {
            sl1.SetActive(true);

        }
        if (Trigger4 && Trigger5 && Trigger6 == true)
        {
            sl2.SetActive(true);

        }
        if (Trigger7 && Trigger8 == true)
        {
            sl3.SetActive(true);

        }
        // Clearing Trigger1 makes this test fail from the next frame, so the finish clip plays and
        // OpenDoors is set once, unless Trigger1 is set again.
        if (Trigger1 && Trigger2 && Trigger3 && Trigger4 && Trigger5 && Trigger6 && Trigger7 && Trigger8 == true)
        {
            JapanMainSource.clip = LevelFinish;
            JapanMainSource.Play();
            Trigger1 = false;
            LineDraw.transform.position = new Vector2(-100f, 0f);
            LineDraw.SetActive(false);
            Brush.transform.position = new Vector2(-100f, 0f);
            Brush.SetActive(false);
            // LineDraw and Brush go at once; Paper is hidden 0.6 s later by OffPaper.
            Invoke("OffPaper", 0.6f);
            OpenDoors = true;
        }
        //-------Calculate Mouse position----------------------------------
        Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        //----------------------------------------------------
        bool TouchPaperGround = PaperGround.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        // Clicks count only while timeScale is exactly 1. PaperItem appears when OffPaperGround
        // runs one second later.
        if (TouchPaperGround && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            JapanMainSource.clip = PickItem;
            JapanMainSource.Play();
            _animPaper.SetBool("_pickpaper", true);
            Invoke("OffPaperGround", 1f);
        }
        //----------------------------------------------------
        bool TouchBrushGround = BrushGround.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        if (TouchBrushGround && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            JapanMainSource.clip = PickItem;
            JapanMainSource.Play();
            _animBrush.SetBool("_pickbrush", true);
            Invoke("OffBurshGround", 1f);
        }
        //-----------------------------------------------------
        bool TouchPaperItem = PaperItem.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        // Worked case: the first click shows Paper and counts 1. The second counts 2, which the
        // check below resets to 0 while hiding Paper. A third click shows it again.
        if (TouchPaperItem && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            Paper.SetActive(true);
            paperInputes++;
        }

        if (paperInputes > 1)
        {
            paperInputes = 0;
            Paper.SetActive(false);
        }
        //-----------------------------------------------------
        bool TouchBrushItem = BrushItem.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        if (TouchBrushItem && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            Brush.SetActive(true);
            brushInputes++;
        }

        if (brushInputes > 1)
        {
            brushInputes = 0;
            Brush.SetActive(false);
        }
        //--------------------------------------------------
        bool TouchBrush = Brush.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        // A drag starts only with a mouse-down over Brush, but any mouse-up ends it.
        if (TouchBrush && Time.timeScale == 1f)
        {
            if (Input.GetMouseButtonDown(0))
            {
                brushfollow = true;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            brushfollow = false;
        }
        if (brushfollow)
        {
            // ScreenToWorldPoint keeps the camera's z, so z is forced to 0 to keep Brush on the
            // sprite plane.
            Brush.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f);
        }

        if (!brushfollow)
        {
            // Assigning a Vector2 sets z to 0 and leaves x and y unchanged.
            Brush.transform.position = new Vector2(Brush.transform.position.x, Brush.transform.position.y);
        }
        //-----------------------------------------------------
        bool TouchDoors = Doors.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);

        // Also needs OpenDoors. NextLevel moves to the origin one second after the doors open.
        if (TouchDoors && OpenDoors && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            JapanMainSource.clip = JapanDoor;
            JapanMainSource.Play();
            _animDoors.SetBool("_doorsOpen", true);
            Arrow.SetActive(true);
            Invoke("NextLevelPos", 1f);

        }

        bool TouchNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);

        // NextLevel is tested wherever it sits; NextLevelPos is what moves it to the origin.
        if (TouchNextLevel == true && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            GoNext();
        }
    }
    void OffPaper()
    {
        Paper.SetActive(false);
    }
    void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0f, 0f);
    }
    /// <summary>
    /// Runs one second after a PaperGround click. It shows the PaperItem hidden in Start and moves
    /// the ground piece to x = -100.
    /// </summary>
    void OffPaperGround()
    {
        PaperItem.SetActive(true);
        PaperGround.transform.position = new Vector2(-100f, 0f);
    }

    /// <summary>
    /// Same as OffPaperGround, for BrushItem and BrushGround.
    /// </summary>
    void OffBurshGround()
    {
        BrushItem.SetActive(true);
        BrushGround.transform.position = new Vector2(-100f, 0f);
    }
}
