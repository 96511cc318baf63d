/*
 * Runs a point-and-click puzzle level. Each frame the mouse is mapped into world space and tested
 * against the sprite bounds of scene objects, and left clicks are accepted only while
 * Time.timeScale is 1. Clicking a pickup plays its animation, then a delayed Invoke moves it off
 * screen and reveals its in-scene counterpart. Clicking Money sets OpenDoors, which unlocks the
 * doors. Opening the doors brings NextLevel to the origin, and clicking NextLevel saves progress
 * and loads the next scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Texas7Controll : MonoBehaviour, ILevelControll
{

    #region Предметы

    GameObject WantedItem;
    Animator _animWanterItem;

    GameObject WantedPic;
    /// <summary>
    /// Counts clicks on WantedItemUse so the picture toggles. The first click shows it, and the
    /// second pushes the count to 2, which hides it and resets the count in the same frame.
    /// </summary>
    int WantedPicCount;

    GameObject WantedItemUse;

    #endregion

    GameObject Money;
    Animator _animMoney;

    GameObject Cowboys;

    #region Условия

    GameObject Revolver;
    Animator _animRevolver;

    GameObject RevolverItem;
    /// <summary>
    /// World position of RevolverItem captured in Start. The item snaps back here whenever it is
    /// not being dragged.
    /// </summary>
    Vector2 RevolverItemVector;
    bool RevolverItemFollow;

    GameObject Bullet;
    Animator _animBullet;

    GameObject BulletItem;

    public bool InputCanUse;

    /// <summary>
    /// Once set, it stays true and forces OpenDoors on every frame.
    /// </summary>
    bool WeCanFinish;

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

    #region Переход на другой уровень

    /// <summary>
    /// Stores a completion flag under "Texas7" in PlayerPrefs, then loads the next scene by name.
    /// </summary>
    public void GoNext()
    {
        PlayerPrefs.SetInt("Texas7", 1);
        SceneManager.LoadScene("TexasScene8");
    }

    #endregion


    // Use this for initialization
    void Start()
    {
        // GameObject.Find only returns active objects, so every object looked up here must be
        // active when the scene loads. Each one is hidden only after it has been found.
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


        Cowboys = GameObject.Find("Cowboys");

        WantedPic = GameObject.Find("WantedPic");
        WantedPic.SetActive(false);

        Money = GameObject.Find("Money");
        _animMoney = GameObject.Find("Money").GetComponent<Animator>();
        Money.SetActive(false);

        WantedItemUse = GameObject.Find("WantedItemUse");
        WantedItemUse.SetActive(false);

        WantedItem = GameObject.Find("WantedItem");
        _animWanterItem = GameObject.Find("WantedItem").GetComponent<Animator>();

        Revolver = GameObject.Find("Revolver");
        _animRevolver = GameObject.Find("Revolver").GetComponent<Animator>();

        RevolverItem = GameObject.Find("RevolverItem");
        // Read before SetActive(false) so the drag code has a home position to return to.
        RevolverItemVector = RevolverItem.transform.position;
        RevolverItem.SetActive(false);

        Bullet = GameObject.Find("Bullet");
        _animBullet = GameObject.Find("Bullet").GetComponent<Animator>();

        BulletItem = GameObject.Find("BulletItem");
        BulletItem.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        // ScreenToWorldPoint keeps the camera's z. Assigning the result to Vector2 drops z, so
        // Contains tests at z = 0.
        Vector2 target = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        #region Предметы

        bool onRevolver = Revolver.GetComponent<SpriteRenderer>().bounds.Contains(target);

        if (onRevolver && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            TexasSource.clip = MenuButton;
            TexasSource.Play();

            _animRevolver.SetBool("_pickrevolver", true);
            // Invoke takes the method name as a string. Renaming OffRevolver would silently stop
            // the callback. The one-second delay lets the pick animation play before the object is
            // moved away.
            Invoke("OffRevolver", 1f);
        }

        bool onBullet = Bullet.GetComponent<SpriteRenderer>().bounds.Contains(target);

        if (onBullet && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            TexasSource.clip = MenuButton;
            TexasSource.Play();

            _animBullet.SetBool("_pickbullet", true);
            Invoke("OffBullet", 1f);
        }

        bool wanteditem = WantedItem.GetComponent<SpriteRenderer>().bounds.Contains(target);

        if(wanteditem && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            TexasSource.clip = MenuButton;
            TexasSource.Play();

            _animWanterItem.SetBool("_pickwanteditem", true);
            Invoke("OffWantedItem", 1f);
        }

        bool wanteditemuse = WantedItemUse.GetComponent<SpriteRenderer>().bounds.Contains(target);

        if(wanteditemuse && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            TexasSource.clip = MenuButton;
            TexasSource.Play();

            WantedPic.SetActive(true);
            WantedPicCount += 1;
        }

        // Example: the first click gives a count of 1 and the picture shows. The second click
        // gives 2, which passes this test, so the picture hides and the count goes back to 0.
        if(WantedPicCount > 1)
        {
            WantedPic.SetActive(false);
            WantedPicCount = 0;
        }

        bool revolveritem = RevolverItem.GetComponent<SpriteRenderer>().bounds.Contains(target);

        // Dragging starts only when the press lands on RevolverItem. Releasing the button anywhere
        // ends it.
        if (revolveritem && Time.timeScale == 1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                RevolverItemFollow = true;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            RevolverItemFollow = false;
        }

        if (RevolverItemFollow)
        {
            // Z is forced to 0 so the dragged sprite stays on the same plane as the bounds tests.
            RevolverItem.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }

        if (!RevolverItemFollow)
        {
            // Runs every frame the item is not held, so a drop always puts the item back at its
            // start position.
            RevolverItem.transform.position = RevolverItemVector;
        }

        #endregion

        #region Условия

        bool money = Money.GetComponent<SpriteRenderer>().bounds.Contains(target);

        // The money click plays the finish sound rather than the button sound, because it is the
        // step that completes the level.
        if(money && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            TexasSource.clip = LevelFinish;
            TexasSource.Play();

            _animMoney.SetBool("_pickmoney", true);
            Invoke("OffMoney", 1f);

            WeCanFinish = true;
        }

        if (WeCanFinish)
        {
            OpenDoors = true;
        }

        #endregion


        #region Открытие дверей

        bool doors = Doors.GetComponent<SpriteRenderer>().bounds.Contains(target);

        // Clicks on the doors are ignored until OpenDoors is true.
        if(doors && OpenDoors && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            TexasDoorSource.clip = TexasDoor;
            TexasDoorSource.Play();

            _animDoorLeft.SetBool("_leftdoorOpen", true);
            _animDoorRight.SetBool("_rightdoorOpen", true);
            Arrow.SetActive(true);
            // After the door animation, NextLevelPos moves the NextLevel sprite to the world
            // origin.
            Invoke("NextLevelPos", 1f);
        }

        #endregion

        #region Следуйщий уровень

        bool next = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(target);

        if(next && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            GoNext();
        }

        #endregion
    }

    #region передвижения объектов

    void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0, 0);
    }

    void OffRevolver()
    {
        // Moving the object to x = -100 puts it off screen instead of deactivating it. Its hit
        // test in Update keeps running but can no longer be reached by the mouse.
        Revolver.transform.position = new Vector2(-100, 0);
        RevolverItem.SetActive(true);
    }

    void OffBullet()
    {
        // This is the only place in the shown code that sets InputCanUse. It is public and is
        // never read here.
        InputCanUse = true;
        Bullet.transform.position = new Vector2(-100, 0);
        BulletItem.SetActive(true);
    }

    void OffWantedItem()
    {
        WantedItem.transform.position = new Vector2(-100, 0);
        WantedItemUse.SetActive(true);
    }

    void OffMoney()
    {
        Money.transform.position = new Vector2(-100, 0);
    }

    #endregion
}
