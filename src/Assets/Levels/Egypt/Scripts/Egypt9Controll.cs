/*
 * Runs a tap-sequence puzzle in which three cats must be clicked in a fixed order, and TouchCount
 * tracks how far along the sequence the player is. Each cat click plays a pick sound and calls
 * that cat's TouchCat method. The method advances the count only inside that cat's allowed range;
 * otherwise it resets the count with an error sound. When the count reaches 9, Update hides the
 * cats, plays the finish sound and sets OpenDoors. After that, the doors and NextLevel clicks open
 * the doors, reveal the arrow and lead to the next scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Egypt9Controll : MonoBehaviour, ILevelControll {

    private GameObject Cat1;
    private GameObject Cat2;
    private GameObject Cat3;
    /// <summary>
    /// Progress through the sequence, from 0 to 9. Cat1 is accepted at 0–1, Cat2 at 2–5 and Cat3 at
    /// 6–8, so the winning order is Cat1 twice, Cat2 four times, then Cat3 three times.
    /// </summary>
    private int TouchCount;



    /// <summary>
    /// Set only when the sequence is completed; door clicks are ignored before that.
    /// </summary>
    public bool OpenDoors;

    private Animator _animDoors;
    private GameObject Doors;

    private GameObject NextLevel;
    private GameObject Arrow;
    //-----=_Sounds_=---------------
    private AudioClip CatPick;
    private AudioClip LevelFinish;
    private AudioClip EgyptDoorClip;
    private AudioClip Error;
    private AudioSource EgyptSourceDoors;
    //-----------------------------




    public void GoNext() {
        PlayerPrefs.SetInt("Egypt9", 1);
        SceneManager.LoadScene("Egypt10");
    }

    void Start() {
        //-------------=_Sound_=--------------
        Error = Resources.Load<AudioClip>("Audio/Sound/Egypt/CalculateError");
        CatPick = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        EgyptDoorClip = Resources.Load<AudioClip>("Audio/Sound/Egypt/EgyptDoors");

        EgyptSourceDoors = GameObject.Find("EgyptSourceDoors").GetComponent<AudioSource>();
        //-----------------------------------
        NextLevel = GameObject.Find("NextLevel");
        _animDoors = GameObject.Find("Doors").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);

        //--------------------------------------------
        Cat1 = GameObject.Find("Cat1");
        Cat2 = GameObject.Find("Cat2");
        Cat3 = GameObject.Find("Cat3");

    }

    // Update is called once per frame
    void Update() {
        // ----------- Mouse --------------
        Vector2 p = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        bool hitCat1 = Cat1.GetComponent<SpriteRenderer>().bounds.Contains(p);

        if (hitCat1 && Time.timeScale == 1 && Input.GetMouseButtonDown(0)) {
            //sound-----------
            EgyptSourceDoors.clip = CatPick;
            // The pick sound starts first; a wrong tap then swaps in the error clip on the same
            // source, cutting it off.
            EgyptSourceDoors.Play();
            //-----------------
            TouchCat1();
        }
        // ---------------------
        bool hitCat2 = Cat2.GetComponent<SpriteRenderer>().bounds.Contains(p);

        if (hitCat2 && Time.timeScale == 1 && Input.GetMouseButtonDown(0)) {
            //sound-----------
            EgyptSourceDoors.clip = CatPick;
            EgyptSourceDoors.Play();
            //-----------------
            TouchCat2();
        }
        // ---------------------
        bool hitCat3 = Cat3.GetComponent<SpriteRenderer>().bounds.Contains(p);

        if (hitCat3 && Time.timeScale == 1 && Input.GetMouseButtonDown(0)) {
            //sound-----------
            EgyptSourceDoors.clip = CatPick;
            EgyptSourceDoors.Play();
            //-----------------
            TouchCat3();
        }
        // ---------------------
        bool hitDoors = Doors.GetComponent<SpriteRenderer>().bounds.Contains(p);
        if (hitDoors && OpenDoors && Time.timeScale == 1 && Input.GetMouseButtonDown(0)) {
            //sound-----------
            EgyptSourceDoors.clip = EgyptDoorClip;
            EgyptSourceDoors.Play();
            //----------------
            _animDoors.SetBool("_doorsOpen", true);
            Arrow.SetActive(true);
            // NextLevel reaches the origin one second after the doors open, and only then can the
            // test below hit it there.
            Invoke("NextLevelPos", 1);
        }
        bool hitNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(p);
        if (hitNextLevel && Time.timeScale == 1 && Input.GetMouseButtonDown(0)) {
            GoNext();
        }

        // -----------------------------


        if (TouchCount == 9) {
            // Dropping the count to 8 makes this test false on the next frame, so the finish sound
            // and the hiding run once.
            TouchCount = 8;
            EgyptSourceDoors.clip = LevelFinish;
            EgyptSourceDoors.Play();
            Cat1.SetActive(false);
            Cat2.SetActive(false);
            Cat3.SetActive(false);
            OpenDoors = true;
        }
    }

    // NextLevelPos
    void NextLevelPos() {
        NextLevel.transform.position = new Vector2(0, 0);
    }
    // cat buttons
    void TouchCat1() {
        // Example: from 0, two Cat1 taps give 2; a third Cat1 tap falls outside 0–1 and resets the
        // count to 0.
        if (TouchCount <= 1 && TouchCount >= 0) {
            TouchCount++;
        } else {
            CloseAll();
        }
    }
    void TouchCat2() {
        // Cat2 needs four taps, taking the count from 2 to 6; tapping Cat2 before two Cat1 taps
        // resets it.
        if (TouchCount <= 5 && TouchCount >= 2) {
            TouchCount++;
        } else {
            CloseAll();
        }
    }
    void TouchCat3() {
        // The third Cat3 tap, made at 8, takes the count to 9, which Update detects as the win.
        if (TouchCount <= 8 && TouchCount >= 6) {
            TouchCount++;
        } else {
            CloseAll();
        }
    }
    // clsoeAll
    void CloseAll() {
        //sound-----------
        EgyptSourceDoors.clip = Error;
        // Any wrong cat restarts the whole sequence from the first Cat1 tap, not just the last
        // step.
        EgyptSourceDoors.Play();
        //-----------------
        TouchCount = 0;
    }
}
