/*
 * Runs a level where four candies are clicked, then the doors are opened and a next-level sprite
 * loads the next scene. Update polls the mouse every frame against sprite bounds; a candy click
 * plays a sound and holds its animator bool for half a second. When all four animators sit in
 * their named states at once, OffCandys runs 0.4 s later, moves the candies away and sets
 * OpenDoors. Only then does a door click open both door animators, show the arrow and, one second
 * later, move NextLevel to the origin, where a click saves progress and changes scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Italy8Controll:MonoBehaviour,ILevelControll
{
    GameObject Candy1, Candy2, Candy3, Candy4;
    Animator _animCandy1,_animCandy2,_animCandy3,_animCandy4;
    /// <summary>
    /// Gates the door click. It is public, and within this class only OffCandys sets it.
    /// </summary>
    public bool OpenDoors;
    Animator _animDoorLeft,_animDoorRight;
    GameObject Doors;
    GameObject NextLevel,Arrow;
    AudioSource ItalyDoorSource;
    AudioClip ItalyDoor, InputCandy;
    AudioSource ItalySource;
    AudioClip LevelFinish;
    /// <summary>
    /// Stores 1 under the key Italy8 before loading ItalyScene9 by name, so the saved flag is
    /// written even though the scene changes right after.
    /// </summary>
    public void GoNext()
    {
        PlayerPrefs.SetInt("Italy8", 1);
        SceneManager.LoadScene("ItalyScene9");
    }
    void Start()
    {
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        ItalyDoorSource = GameObject.Find("ItalyDoorSource").GetComponent<AudioSource>();
        ItalyDoor = Resources.Load<AudioClip>("Audio/Sound/Italy/ItalyDoor");
        InputCandy = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");
        ItalySource = GameObject.Find("ItalySource").GetComponent<AudioSource>();
        NextLevel = GameObject.Find("NextLevel");
        _animDoorLeft = GameObject.Find("DoorLeft").GetComponent<Animator>();
        _animDoorRight = GameObject.Find("DoorRight").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        // The arrow stays hidden until the doors are clicked open.
        Arrow.SetActive(false);

        Candy1 = GameObject.Find("Candy1");
        Candy2 = GameObject.Find("Candy2");
        Candy3 = GameObject.Find("Candy3");
        Candy4 = GameObject.Find("Candy4");
        _animCandy1 = GameObject.Find("Candy1").GetComponent<Animator>();
        _animCandy2 = GameObject.Find("Candy2").GetComponent<Animator>();
        _animCandy3 = GameObject.Find("Candy3").GetComponent<Animator>();
        _animCandy4 = GameObject.Find("Candy4").GetComponent<Animator>();
    }

    void Update()
    {
        // Every check below runs on its own, so a click over overlapping sprites fires each of
        // them in the same frame. The timeScale test ignores clicks whenever time runs at anything
        // other than normal speed.
        Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        bool thisCandy1 = Candy1.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        if (thisCandy1 == true && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            ItalySource.clip = InputCandy;
            ItalySource.Play();
            _animCandy1.SetBool("_clickCandy1", true);
            // Resets the bool after 0.5 s so a later click can set it again.
            Invoke("OffCandy1", 0.5f);
        }
        bool thisCandy2 = Candy2.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        if (thisCandy2 == true && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            ItalySource.clip = InputCandy;
            ItalySource.Play();
            _animCandy2.SetBool("_clickCandy2", true);
            Invoke("OffCandy2", 0.5f);
        }
        bool thisCandy3 = Candy3.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        if (thisCandy3 == true && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            ItalySource.clip = InputCandy;
            ItalySource.Play();
            _animCandy3.SetBool("_clickCandy3", true);
            Invoke("OffCandy3", 0.5f);
        }
        bool thisCandy4 = Candy4.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        if (thisCandy4 == true && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            ItalySource.clip = InputCandy;
            ItalySource.Play();
            _animCandy4.SetBool("_clickCandy4", true);
            Invoke("OffCandy4", 0.5f);
        }

        // Checks layer 0 of all four animators in the same frame. OpenDoors and IsInvoking stop
        // OffCandys from being scheduled again on every frame of its 0.4 s delay.
        if (_animCandy1.GetCurrentAnimatorStateInfo(0).IsName("Candy") == true)
        {
            if (_animCandy2.GetCurrentAnimatorStateInfo(0).IsName("Candy2") == true)
            {
                if (_animCandy3.GetCurrentAnimatorStateInfo(0).IsName("Candy3") == true)
                {
                    if (_animCandy4.GetCurrentAnimatorStateInfo(0).IsName("Candy4") == true && OpenDoors == false && !IsInvoking("OffCandys"))
                    {
                        Invoke("OffCandys", 0.4f);
                    }
                }
            }
        }

        // Works only after OpenDoors is set. The click can repeat, and each one restarts the sound
        // and schedules NextLevelPos again.
        bool thisDoors = Doors.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        if(thisDoors == true && OpenDoors == true && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            ItalyDoorSource.clip = ItalyDoor;
            ItalyDoorSource.Play();
            _animDoorLeft.SetBool("_leftdoorOpen", true);
            _animDoorRight.SetBool("_rightdoorOpen", true);
            Arrow.SetActive(true);
            Invoke("NextLevelPos", 1f);
        }
        bool thisNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        // Reacts wherever NextLevel currently is; NextLevelPos brings it to the origin one second
        // after the doors open.
        if (thisNextLevel == true && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            GoNext();
        }

    }
    void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0f, 0f);
    }
    void OffCandys()
    {
        OpenDoors = true;
        ItalySource.clip = LevelFinish;
        ItalySource.Play();
        // Moves the candies to x = -100 rather than deactivating them, so the per-frame bounds and
        // animator checks in Update keep working on live objects.
        Candy1.transform.position = new Vector2(-100f, 0f);
        Candy2.transform.position = new Vector2(-100f, 0f);
        Candy3.transform.position = new Vector2(-100f, 0f);
        Candy4.transform.position = new Vector2(-100f, 0f);
    }
    void OffCandy1()
    {
        _animCandy1.SetBool("_clickCandy1", false);
    }
    void OffCandy2()
    {
        _animCandy2.SetBool("_clickCandy2", false);
    }
    void OffCandy3()
    {
        _animCandy3.SetBool("_clickCandy3", false);
    }
    void OffCandy4()
    {
        _animCandy4.SetBool("_clickCandy4", false);
    }
}
