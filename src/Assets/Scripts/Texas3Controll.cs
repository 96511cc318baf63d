/*
 * Runs this scene's desk-turning puzzle and the finish sequence after it. Clicking WheelItem shows
 * Wheel, and while Wheel is active each click on a desk sprite turns that desk and plays a sound.
 * The Desk{N}Trigger scripts set the ten DI flags. Once all ten are true, timed Invoke calls swap
 * the wheel for WheelRepair and then hide Cart. OpenDoors then lets a click on Doors open them and
 * bring NextLevel into place, and a click on NextLevel saves progress and loads the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class Texas3Controll : MonoBehaviour, ILevelControll
{
    private GameObject Desk1, Desk2, Desk3, Desk4, Desk5, Desk6, Desk7, Desk8, Desk9, Desk10;
    private GameObject Wheel;
    private GameObject WheelRepair;
    private GameObject WheelItem;
    /// <summary>
    /// Mirrors Wheel.activeInHierarchy and is refreshed at the top of each Update.
    /// </summary>
    private bool WheelActive;
    /// <summary>
    /// Must start false. The all-desks check only schedules the wheel swap while it is false, and
    /// door clicks only work once it is true.
    /// </summary>
    public bool OpenDoors;

    private Animator _animDoorLeft;
    private Animator _animDoorRight;
    private GameObject Doors;
    private GameObject NextLevel;
    private GameObject Arrow;

    /// <summary>
    /// Set to true by the Desk{N}Trigger scripts; nothing in this class clears them.
    /// </summary>
    public bool DI1Bool, DI2Bool, DI3Bool, DI4Bool, DI5Bool, DI6Bool, DI7Bool, DI8Bool, DI9Bool, DI10Bool;

    private GameObject Cart;
    private AudioSource TexasSource;
    private AudioSource TexasDoorSource;
    private AudioClip LevelFinish, TexasDoor, MenuButton, Circle;

    public void GoNext()
    {
        // The key is written before the scene load, so it is stored before this scene's objects go
        // away.
        PlayerPrefs.SetInt("Texas3", 1);
        SceneManager.LoadScene("TexasScene4");
    }

    private void Awake()
    {
        Desk1 = GameObject.Find("Desk1");
        Desk2 = GameObject.Find("Desk2");
        Desk3 = GameObject.Find("Desk3");
        Desk4 = GameObject.Find("Desk4");
        Desk5 = GameObject.Find("Desk5");
        Desk6 = GameObject.Find("Desk6");
        Desk7 = GameObject.Find("Desk7");
        Desk8 = GameObject.Find("Desk8");
        Desk9 = GameObject.Find("Desk9");
        Desk10 = GameObject.Find("Desk10");


        WheelItem = GameObject.Find("WheelItem");

        WheelRepair = GameObject.Find("WheelRepair");
        // WheelRepair is found while still active and only hidden afterwards, because
        // GameObject.Find cannot see inactive objects; OffWheels shows it again.
        WheelRepair.SetActive(false);
    }

    void Start()
    {
        TexasSource = GameObject.Find("TexasSource").GetComponent<AudioSource>();
        TexasDoorSource = GameObject.Find("TexasDoorSource").GetComponent<AudioSource>();

        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        TexasDoor = Resources.Load<AudioClip>("Audio/Sound/Texas/TexasDoor");
        MenuButton = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");
        Circle = Resources.Load<AudioClip>("Audio/Sound/Texas/Circle");

        Cart = GameObject.Find("Cart");
        NextLevel = GameObject.Find("NextLevel");

        _animDoorLeft = GameObject.Find("LeftDoor").GetComponent<Animator>();
        _animDoorRight = GameObject.Find("RightDoor").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        // Arrow appears when the doors are clicked. Wheel appears when WheelItem is clicked.
        Arrow.SetActive(false);

        Wheel = GameObject.Find("Wheel");
        Wheel.SetActive(false);


    }

    // Update is called once per frame
    void Update()
    {
        // Storing the world point in a Vector2 drops its z, so every bounds test below checks a
        // point at z 0.
        Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        if (Wheel.activeInHierarchy)
        {
            WheelActive = true;
        }
        else
        {
            WheelActive = false;
        }
        if (WheelActive)
        {
            var DeskRay1 = Desk1.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
            // The desk's sprite bounds are its click area. A click also needs timeScale to be
            // exactly 1, so input is ignored while paused. Each click turns the desk 10 degrees
            // about z, so 36 clicks make a full turn.
            if (DeskRay1 && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
            {
                TexasSource.clip = Circle;
                TexasSource.Play();
                Desk1.transform.Rotate(Vector3.forward * 10);
            }

            var DeskRay2 = Desk2.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
            if (DeskRay2 && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
            {
                TexasSource.clip = Circle;
                TexasSource.Play();
                Desk2.transform.Rotate(Vector3.forward * 10);
            }
            var DeskRay3 = Desk3.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
            if (DeskRay3 && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
            {
                TexasSource.clip = Circle;
                TexasSource.Play();
                Desk3.transform.Rotate(Vector3.forward * 10);
            }
            var DeskRay4 = Desk4.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
            if (DeskRay4 && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
            {
                TexasSource.clip = Circle;
                TexasSource.Play();
                Desk4.transform.Rotate(Vector3.forward * 10);
            }
            var DeskRay5 = Desk5.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
            if (DeskRay5 && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
            {
                TexasSource.clip = Circle;
                TexasSource.Play();
                Desk5.transform.Rotate(Vector3.forward * 10);
            }
            var DeskRay6 = Desk6.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
            if (DeskRay6 && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
            {
                TexasSource.clip = Circle;
                TexasSource.Play();
                Desk6.transform.Rotate(Vector3.forward * 10);
            }
            var DeskRay7 = Desk7.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
            if (DeskRay7 && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
            {
                TexasSource.clip = Circle;
                TexasSource.Play();
                Desk7.transform.Rotate(Vector3.forward * 10);
            }
            var DeskRay8 = Desk8.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
            if (DeskRay8 && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
            {
                TexasSource.clip = Circle;
                TexasSource.Play();
                Desk8.transform.Rotate(Vector3.forward * 10);
            }
            var DeskRay9 = Desk9.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
            if (DeskRay9 && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
            {
                TexasSource.clip = Circle;
                TexasSource.Play();
                Desk9.transform.Rotate(Vector3.forward * 10);
            }
            var DeskRay10 = Desk10.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
            if (DeskRay10 && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
            {
                TexasSource.clip = Circle;
                TexasSource.Play();
                Desk10.transform.Rotate(Vector3.forward * 10);
            }
        }

        // OpenDoors is set in the same step, so the Invoke is scheduled once and not again on
        // later frames.
        if (DI1Bool == true && DI2Bool == true && DI3Bool == true && DI4Bool == true && DI5Bool == true && DI6Bool == true && DI7Bool == true && DI8Bool == true && DI9Bool == true && DI10Bool == true && OpenDoors == false)
        {
            OpenDoors = true;
            // Invoke names the method as a string, so renaming OffWheels or OffHorse breaks the
            // chain without a compile error.
            Invoke("OffWheels", 1f);
        }
        var WheelItemRay = WheelItem.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        // WheelActive was already computed this frame, so desk clicks start working from the next
        // frame.
        if (WheelItemRay && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            TexasSource.clip = MenuButton;
            TexasSource.Play();
            Wheel.SetActive(true);
        }

        var OpenDoorsRay = Doors.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        // Each click after OpenDoors is set replays the door sound, sets both animator bools and
        // schedules another NextLevelPos.
        if (OpenDoorsRay && OpenDoors && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            TexasDoorSource.clip = TexasDoor;
            TexasDoorSource.Play();
            _animDoorLeft.SetBool("_leftdoorOpen", true);
            _animDoorRight.SetBool("_rightdoorOpen", true);
            Arrow.SetActive(true);
            Invoke("NextLevelPos", 1f);
        }

        var NextLevelRay = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        // NextLevelPos brings NextLevel to the origin one second after a door click; clicking it
        // calls GoNext.
        if (NextLevelRay)
        {
            if (NextLevelRay && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
            {
                
                GoNext();
            }
        }

    }
    private void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0, 0);
    }
    private void OffWheels()
    {
        // Runs 1 second after all desks are set. It hides the wheel and its pickup, shows
        // WheelRepair and schedules OffHorse 1.5 seconds later, 2.5 seconds after the trigger in
        // all.
        Wheel.SetActive(false);
        WheelItem.SetActive(false);
        WheelRepair.SetActive(true);
        Invoke("OffHorse", 1.5f);
    }
    private void OffHorse()
    {
        // Assigning a new clip to the shared TexasSource and calling Play replaces whatever it was
        // playing.
        TexasSource.clip = LevelFinish;
        TexasSource.Play();
        Cart.SetActive(false);
    }
}
