/*
 * Runs the clock level. Clicking ClockItem plays a pick sound and swaps its sprite to _deteckt,
 * and one second later hides it and shows Clock and accelerometer. ClockTrigger turns with the
 * device's tilt and sets Finish when it reaches its target. From then on, Update plays the clock
 * animation and schedules FinishLevel, which sets OpenDoors and hides Clock and accelerometer. A
 * door click then opens the doors and moves NextLevel to the origin a second later, and clicking
 * NextLevel records Egypt3 and loads Egypt4.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Egypt3Controll : MonoBehaviour, ILevelControll {

    private GameObject Clock;
    private GameObject ClockItem;
    private GameObject accelerometer;
    public Sprite _deteckt;

    public bool Finish = false;

    private Animator _animClock;

    public bool OpenDoors = false;
    private Animator _animDoors;
    private GameObject Doors;

    private GameObject NextLevel;
    private GameObject Arrow;

    private AudioClip EgyptDoorClip;
    private AudioClip ClockPick;
    private AudioSource EgyptSourceDoors;

    public void GoNext()
    {
        PlayerPrefs.SetInt("Egypt3", 1);
        SceneManager.LoadScene("Egypt4");
    }

    // Use this for initialization
    void Start () {

        ClockPick = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");
        EgyptDoorClip = Resources.Load<AudioClip>("Audio/Sound/Egypt/EgyptDoors");
        EgyptSourceDoors = GameObject.Find("EgyptSourceDoors").GetComponent<AudioSource>();

        NextLevel = GameObject.Find("NextLevel");
        _animDoors = GameObject.Find("Doors").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");

        // The Clock's Animator is fetched before Clock is hidden below, because Find cannot locate
        // an inactive object.
        _animClock = GameObject.Find("Clock").GetComponent<Animator>();

        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);
        Clock = GameObject.Find("Clock");
        Clock.SetActive(false);
        ClockItem = GameObject.Find("ClockItem");
 
        accelerometer = GameObject.Find("accelerometer");
        accelerometer.SetActive(false);
    }

        // Update is called once per frame
        void Update () {

        Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	
        if (ClockItem.GetComponent<SpriteRenderer>().bounds.Contains(mousePos) && Time.timeScale == 1f && Input.GetMouseButtonDown(0) )
        {
            EgyptSourceDoors.clip = ClockPick;
            EgyptSourceDoors.Play();
            ClockItem.GetComponent<SpriteRenderer>().sprite = _deteckt;
            // The _deteckt sprite stays visible for this one second before the clock appears.
            Invoke("ClockItemOff", 1f);
        }

        // Finish stays true, so each later frame sets the flag again and schedules another
        // FinishLevel 1.5 s out, and every run writes the same state.
        if (Finish == true) {

            _animClock.SetBool("_clockanim", true);
            Invoke("FinishLevel", 1.5f);
        }

        if (Doors.GetComponent<SpriteRenderer>().bounds.Contains(mousePos) && OpenDoors && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            EgyptSourceDoors.clip = EgyptDoorClip;
            EgyptSourceDoors.Play();
            _animDoors.SetBool("_doorsOpen", true);
            Arrow.SetActive(true);
            Invoke("NextLevelPos", 1f);
        }

        if (NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mousePos) && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            GoNext();
        }
    }

    void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0, 0);
    }

    void FinishLevel()
    {
        OpenDoors = true;
        accelerometer.SetActive(false);
        Clock.SetActive(false);
    }

    public void ClockItemOff() {

        ClockItem.SetActive(false);
        Clock.SetActive(true);
        accelerometer.SetActive(true);
    }
}
