/*
 * Moves a Ball object and handles the door exit. Update moves the ball with W/A/S/D at one unit
 * per second and, when the public move flags are set, by the device accelerometer. The public
 * AddForce methods nudge it in steps of 0.1. OpenDoors is never set inside this class, so the door
 * click, NextLevelPos and GoNext sequence waits for something outside to set it true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Italy7Controll : MonoBehaviour, ILevelControll
{
    GameObject Ball;
    /// <summary>
    /// Flags selecting accelerometer axes: move1 and move3 both add acceleration.y, and move2 adds
    /// acceleration.x. With move1 and move3 both true, the vertical push is applied twice per
    /// frame.
    /// </summary>
    public bool move1;
    public bool move2;
    public bool move3;

    public bool OpenDoors;
    Animator _animDoorLeft;
    Animator _animDoorRight;
    GameObject Doors;
    GameObject NextLevel;
    GameObject Arrow;

    AudioSource ItalyDoorSource;
    AudioClip ItalyDoor;
    // Use this for initialization
    void Start()
    {
        ItalyDoorSource = GameObject.Find("ItalyDoorSource").GetComponent<AudioSource>();
        ItalyDoor = Resources.Load<AudioClip>("Audio/Sound/Italy/ItalyDoor");
        NextLevel = GameObject.Find("NextLevel");
        _animDoorLeft = GameObject.Find("DoorLeft").GetComponent<Animator>();
        _animDoorRight = GameObject.Find("DoorRight").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);
        Ball = GameObject.Find("Ball");

    }

    public void GoNext()
    {
        PlayerPrefs.SetInt("Italy7", 1);
        SceneManager.LoadScene("ItalyScene8");
    }

    void Update()
    {
        Vector2 mousePos2D = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // ----- DOORS -----
        if (Doors.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D) && OpenDoors == true && Time.timeScale == 1
                && Input.GetMouseButtonDown(0))
        {
            // The door click requires OpenDoors, an unpaused game and a press inside the doors
            // sprite; NextLevel is moved to the origin one second later.
            ItalyDoorSource.clip = ItalyDoor;
            ItalyDoorSource.Play();
            _animDoorLeft.SetBool("_leftdoorOpen", true);
            _animDoorRight.SetBool("_rightdoorOpen", true);
            Arrow.SetActive(true);
            Invoke("NextLevelPos", 1.0f);
        }

        if (NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mousePos2D) && Time.timeScale == 1
                && Input.GetMouseButtonDown(0))
        {
            GoNext();
        }
        if (Input.GetKey(KeyCode.D))
        {
            // Translate uses the ball's local space by default. Scaling by Time.deltaTime holds
            // keyboard movement at 1 unit per second at any frame rate.
            Ball.transform.Translate(1f * Time.deltaTime, 0.0f, 0.0f);

        }
        if (Input.GetKey(KeyCode.A))
        {
            Ball.transform.Translate(-1f * Time.deltaTime, 0.0f, 0.0f);

        }
        if (Input.GetKey(KeyCode.W))
        {
            Ball.transform.Translate(0.0f, 1f * Time.deltaTime, 0.0f);
        }
        if (Input.GetKey(KeyCode.S))
        {
            Ball.transform.Translate(0.0f, -1f * Time.deltaTime, 0.0f);
        }

        if (move1 == true)
        {

            // Tilt moves the ball 0.1 × acceleration each frame with no Time.deltaTime factor; for
            // example, y = 0.5 moves it 0.05 units every frame.
            float v = Input.acceleration.y;
            Ball.transform.Translate(0.0f, v * 0.1f, 0.0f);

        }
        if (move2 == true)
        {
            float h = Input.acceleration.x;
            Ball.transform.Translate(h * 0.1f, 0.0f, 0.0f);
        }
        if (move3 == true)
        {
            float v = Input.acceleration.y;
            Ball.transform.Translate(0.0f, v * 0.1f, 0.0f);

        }

    }
    public void AddForceUp()
    {
        // Sets a world position 0.1 higher. Assigning a Vector2 also sets z to 0, as do the other
        // two nudge methods.
        Ball.transform.position = new Vector2(Ball.transform.position.x, Ball.transform.position.y + 0.1f);
    }
    public void AddForceRight()
    {
        Ball.transform.position = new Vector2(Ball.transform.position.x + 0.1f, Ball.transform.position.y);
    }
    public void AddForceDown()
    {
        Ball.transform.position = new Vector2(Ball.transform.position.x, Ball.transform.position.y - 0.1f);
    }

    void NextLevelPos()
    {
        // Runs one second after the door click, placing NextLevel where its click can call GoNext.
        NextLevel.transform.position = new Vector2(0, 0);

    }

}
