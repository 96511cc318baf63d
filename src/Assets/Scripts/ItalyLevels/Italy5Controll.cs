/*
 * Runs a pizza-slice rotation puzzle. Clicking the pizza toggles six slices into view, and
 * clicking each slice's paired target steps that slice through four fixed rotations. Every frame,
 * Update reads the cursor in world space, handles these clicks and then checks whether all six
 * slices sit at 0° around z. On the first frame that holds, it sets OpenDoors, plays the finish
 * sound and schedules OffSlices, which moves the puzzle away and sets PlayOnce. Only after both
 * flags are set does a door click open the doors and schedule NextLevelPos, after which clicking
 * NextLevel calls GoNext.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Italy5Controll : MonoBehaviour, ILevelControll
{
    /// <summary>
    /// The rotating slice pieces. Start deactivates them, and the pizza toggle shows and hides
    /// them.
    /// </summary>
    GameObject Slice1;
    GameObject Slice2;
    GameObject Slice3;
    GameObject Slice4;
    GameObject Slice5;
    GameObject Slice6;

    /// <summary>
    /// Click targets paired with the slices by number: a click inside Slice1I's sprite bounds
    /// advances Slice1Count, Slice2I advances Slice2Count, and so on.
    /// </summary>
    GameObject Slice1I;
    GameObject Slice2I;
    GameObject Slice3I;
    GameObject Slice4I;
    GameObject Slice5I;
    GameObject Slice6I;


    /// <summary>
    /// Per-slice click counters that run 1..4 and then return to 0. No branch handles 0, so after
    /// the reset a slice keeps its count-4 rotation until the next click.
    /// </summary>
    int Slice1Count;
    int Slice2Count;
    int Slice3Count;
    int Slice4Count;
    int Slice5Count;
    int Slice6Count;

    GameObject Pizza;
    /// <summary>
    /// A value of 1 means the slices are shown. Reaching 2 resets it to 0 and hides them.
    /// </summary>
    int PizzaCount;


    /// <summary>
    /// Set true on the first frame all six slices reach 0°. It stops the finish sound from being
    /// rescheduled every frame and is one of the two conditions for the door click.
    /// </summary>
    public bool OpenDoors;
    Animator _animDoorLeft;
    Animator _animDoorRight;
    GameObject Doors;
    GameObject NextLevel;
    GameObject Arrow;

    AudioSource ItalyDoorSource;
    AudioSource ItalySource;
    AudioClip ItalyDoor;
    AudioClip InputeSlice;
    AudioClip LevelFinish;

    /// <summary>
    /// Becomes true only in OffSlices, one second after the puzzle is solved, so the doors cannot
    /// be clicked open before the slices are moved away.
    /// </summary>
    bool PlayOnce;

    public void GoNext()
    {
        // Records this level as done under the PlayerPrefs key "Italy5" before loading the next
        // scene by name.
        PlayerPrefs.SetInt("Italy5", 1);
        SceneManager.LoadScene("ItalyScene6");
    }

    void Start()
    {
        PlayOnce = false;

        // Objects are looked up by name; if one is renamed or absent from the scene, the chained
        // GetComponent or SetActive call throws.
        ItalyDoorSource = GameObject.Find("ItalyDoorSource").GetComponent<AudioSource>();
        ItalySource = GameObject.Find("ItalySource").GetComponent<AudioSource>();
        ItalyDoor = Resources.Load<AudioClip>("Audio/Sound/Italy/ItalyDoor");
        // The slice click sound and the finish sound come from the Egypt audio folder.
        InputeSlice = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");

        NextLevel = GameObject.Find("NextLevel");
        _animDoorLeft = GameObject.Find("DoorLeft").GetComponent<Animator>();
        _animDoorRight = GameObject.Find("DoorRight").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);

        Pizza = GameObject.Find("Pizza");

        // GameObject.Find returns only active objects, so the slices must be found here before
        // they are deactivated below.
        Slice1 = GameObject.Find("Slice1");
        Slice2 = GameObject.Find("Slice2");
        Slice3 = GameObject.Find("Slice3");
        Slice4 = GameObject.Find("Slice4");
        Slice5 = GameObject.Find("Slice5");
        Slice6 = GameObject.Find("Slice6");

        Slice1I = GameObject.Find("Slice1I");
        Slice2I = GameObject.Find("Slice2I");
        Slice3I = GameObject.Find("Slice3I");
        Slice4I = GameObject.Find("Slice4I");
        Slice5I = GameObject.Find("Slice5I");
        Slice6I = GameObject.Find("Slice6I");

        Slice1.SetActive(false);
        Slice2.SetActive(false);
        Slice3.SetActive(false);
        Slice4.SetActive(false);
        Slice5.SetActive(false);
        Slice6.SetActive(false);
    }

    void Update () {
        // Cursor position in world space, shared by every click test in this frame.
        Vector2 mousePos2D = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        //----------------------------------

        if (Pizza.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D) && Input.GetMouseButtonDown(0))
        {
            // A pizza click shows all six slices and increments PizzaCount. Unlike the door
            // clicks, it does not check Time.timeScale.
            ItalySource.clip = InputeSlice;
            ItalySource.Play();
            PizzaCount++;
            Slice1.SetActive(true);
            Slice2.SetActive(true);
            Slice3.SetActive(true);
            Slice4.SetActive(true);
            Slice5.SetActive(true);
            Slice6.SetActive(true);
        }
            // On a second click, PizzaCount reaches 2 in the same frame the slices were just
            // shown. They are therefore hidden again immediately and the count returns to 0, so
            // successive clicks alternate between show and hide.
            if (PizzaCount > 1)
            {
                PizzaCount = 0;
                Slice1.SetActive(false);
                Slice2.SetActive(false);
                Slice3.SetActive(false);
                Slice4.SetActive(false);
                Slice5.SetActive(false);
                Slice6.SetActive(false);
            }


        if (Slice1I.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D) && Input.GetMouseButtonDown(0))
        {
            // A click on Slice1I advances Slice1Count. The branches below then assign Slice1 an
            // absolute rotation chosen by the count.
            ItalySource.clip = InputeSlice;
            ItalySource.Play();
            Slice1Count++;
        }
        // Slices 1, 3 and 5 follow 180°, 270°, 0°, 90° for counts 1..4. Starting from count 0,
        // clicks one, two and three give 180°, 270° and 0°, so the third click solves the slice.
        if (Slice1Count == 1)
        {
            Slice1.transform.rotation = Quaternion.Euler(0, 0, 180);
        }
        if (Slice1Count == 2)
        {
            Slice1.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (Slice1Count == 3)
        {
            Slice1.transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        if (Slice1Count == 4)
        {
            Slice1.transform.rotation = Quaternion.Euler(0, 0, 90);
            // Resetting after the 90° step keeps the count within 0..4, and the next click starts
            // again at 180°.
            Slice1Count = 0;
        }
        //----------------------------------

        if (Slice2I.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D) && Input.GetMouseButtonDown(0))
        {
            ItalySource.clip = InputeSlice;
            ItalySource.Play();
            Slice2Count++;
        }
        // Slices 2, 4 and 6 follow 270°, 0°, 90°, 180°, so starting from count 0 the second click
        // reaches 0°.
        if (Slice2Count == 1)
        {
            Slice2.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (Slice2Count == 2)
        {
            Slice2.transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        if (Slice2Count == 3)
        {
            Slice2.transform.rotation = Quaternion.Euler(0, 0, 90);
        }
        if (Slice2Count == 4)
        {
            Slice2.transform.rotation = Quaternion.Euler(0, 0, 180);
            Slice2Count = 0;
        }
        //----------------------------------

        if (Slice3I.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D) && Input.GetMouseButtonDown(0))
        {
            ItalySource.clip = InputeSlice;
            ItalySource.Play();
            // Slice 3 follows the same cycle as slice 1.
            Slice3Count++;
        }
        if (Slice3Count == 1)
        {
            Slice3.transform.rotation = Quaternion.Euler(0, 0, 180);
        }
        if (Slice3Count == 2)
        {
            Slice3.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (Slice3Count == 3)
        {
            Slice3.transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        if (Slice3Count == 4)
        {
            Slice3.transform.rotation = Quaternion.Euler(0, 0, 90);
            Slice3Count = 0;
        }


        //----------------------------------

        if (Slice4I.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D) && Input.GetMouseButtonDown(0))
        {
            ItalySource.clip = InputeSlice;
            ItalySource.Play();
            // Slice 4 follows the same cycle as slice 2.
            Slice4Count++;
        }
        if (Slice4Count == 1)
        {
            Slice4.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (Slice4Count == 2)
        {
            Slice4.transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        if (Slice4Count == 3)
        {
            Slice4.transform.rotation = Quaternion.Euler(0, 0, 90);
        }
        if (Slice4Count == 4)
        {
            Slice4.transform.rotation = Quaternion.Euler(0, 0, 180);
            Slice4Count = 0;
        }
        //----------------------------------

        if (Slice5I.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D) && Input.GetMouseButtonDown(0))
        {
            ItalySource.clip = InputeSlice;
            ItalySource.Play();
            // Slice 5 follows the same cycle as slice 1.
            Slice5Count++;
        }
        if (Slice5Count == 1)
        {
            Slice5.transform.rotation = Quaternion.Euler(0, 0, 180);
        }
        if (Slice5Count == 2)
        {
            Slice5.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (Slice5Count == 3)
        {
            Slice5.transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        if (Slice5Count == 4)
        {
            Slice5.transform.rotation = Quaternion.Euler(0, 0, 90);
            Slice5Count = 0;
        }
        //----------------------------------

        if (Slice6I.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D) && Input.GetMouseButtonDown(0))
        {
            ItalySource.clip = InputeSlice;
            ItalySource.Play();
            // Slice 6 follows the same cycle as slice 2.
            Slice6Count++;
        }
        if (Slice6Count == 1)
        {
            Slice6.transform.rotation = Quaternion.Euler(0, 0, 270);
        }
        if (Slice6Count == 2)
        {
            Slice6.transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        if (Slice6Count == 3)
        {
            Slice6.transform.rotation = Quaternion.Euler(0, 0, 90);
        }
        if (Slice6Count == 4)
        {
            Slice6.transform.rotation = Quaternion.Euler(0, 0, 180);
            Slice6Count = 0;
        }

        //----------------------------------

        if (Slice1.transform.rotation.eulerAngles.z == 0)
        {
            // The puzzle is solved only when every slice reports exactly 0 for eulerAngles.z.
            // Rotations are assigned absolutely rather than accumulated, so the 0° branch,
            // Quaternion.Euler(0, 0, 0), gives an exact identity with no drift. This test keeps
            // passing on every later frame.
            if (Slice2.transform.rotation.eulerAngles.z == 0)
            {

                if (Slice6.transform.rotation.eulerAngles.z == 0)
                {

                    if (Slice3.transform.rotation.eulerAngles.z == 0)
                    {

                        if (Slice4.transform.rotation.eulerAngles.z == 0)
                        {

                            if (Slice5.transform.rotation.eulerAngles.z == 0)
                            {
                                // This guard makes the finish sound and OffSlices run only on the
                                // first solved frame.
                                if (OpenDoors == false)
                                {
                                    OpenDoors = true;
                                    ItalySource.clip = LevelFinish;
                                    ItalySource.Play();
                                    // One second later, OffSlices moves the pieces away and sets
                                    // PlayOnce.
                                    Invoke("OffSlices", 1.0f);

                                }
                                    
                            }
                        }
                    }
                }
            }
        }
        // ----- DOORS -----
        if (Doors.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D) && OpenDoors == true && Time.timeScale == 1 && PlayOnce == true
            && Input.GetMouseButtonDown(0))
        {
            // Reached only with OpenDoors and PlayOnce set, the game unpaused (timeScale 1) and a
            // press inside the doors sprite. It plays the door sound, sets both animator bools,
            // shows Arrow and moves NextLevel one second later.
            ItalyDoorSource.clip = ItalyDoor;
            ItalyDoorSource.Play();
            _animDoorLeft.SetBool("_leftdoorOpen", true);
            _animDoorRight.SetBool("_rightdoorOpen", true);
            Arrow.SetActive(true);
            Invoke("NextLevelPos", 1.0f);
        }

        // Not gated by OpenDoors. It fires whenever NextLevel's sprite is under the cursor, and
        // NextLevelPos is what places it at (0, 0).
        if (NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D) && Time.timeScale == 1
                && Input.GetMouseButtonDown(0))
        {
            GoNext();
        }
    }
    void NextLevelPos()
    {
        // Runs one second after the door click.
        NextLevel.transform.position = new Vector2(0, 0);
    }
    void OffSlices()
    {
        // Moves the slices and pizza to x = -100 while leaving them active, so Update keeps
        // testing them. It sets PlayOnce last, the flag the door click waits for.
        Slice1.transform.position = new Vector2(-100, 0);
        Slice2.transform.position = new Vector2(-100, 0);
        Slice3.transform.position = new Vector2(-100, 0);
        Slice4.transform.position = new Vector2(-100, 0);
        Slice5.transform.position = new Vector2(-100, 0);
        Slice6.transform.position = new Vector2(-100, 0);
        Pizza.transform.position = new Vector2(-100, 0);
        PlayOnce = true;
    }

}
