/*
 * Runs the second Italy level. Each frame the ball's Rigidbody2D is pushed by device tilt or the A
 * and D keys, and mouse clicks are hit-tested against sprite bounds. The doors respond only after
 * OpenDoors is set from outside, as BallTrigger does. A door click then plays the door sound,
 * starts both door animations, shows the arrow and, one second later, moves NextLevel to the world
 * origin. Clicking NextLevel saves progress and loads the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Italy2Controll : MonoBehaviour, ILevelControll
{
    GameObject Indicator;
    GameObject I1, I2, I3, I4, I5, I6, I7, I8;
    GameObject Ball;
    Rigidbody2D BallRig;
    /// <summary>
    /// Public so that BallTrigger can set it; it stays false until then.
    /// </summary>
    public bool OpenDoors;
    Animator _animDoorLeft;
    Animator _animDoorRight;
    GameObject Doors;
    GameObject NextLevel;
    GameObject Arrow;

    AudioSource ItalyDoorSource;
    AudioClip ItalyDoor;
    public void GoNext()
    {
        // Stores the completion flag under the Italy2 key before the scene switch.
        PlayerPrefs.SetInt("Italy2", 1);
        SceneManager.LoadScene("ItalyScene3");
    }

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

        Indicator = GameObject.Find("Indicator");
        I1 = GameObject.Find("I1");
        I2 = GameObject.Find("I2");
        I3 = GameObject.Find("I3");
        I4 = GameObject.Find("I4");
        I5 = GameObject.Find("I5");
        I6 = GameObject.Find("I6");
        I7 = GameObject.Find("I7");
        I8 = GameObject.Find("I8");

        Ball = GameObject.Find("Ball");
        BallRig = GameObject.Find("Ball").GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        float moveHorizontal = Input.acceleration.x;
        // The force scales with tilt and frame time. For example, x = 0.5 at 60 fps gives 0.5 * 90
        // / 60 = 0.75 per frame.
        BallRig.AddForce(Vector2.right * moveHorizontal * 90 * Time.deltaTime);

        // Keyboard pushes use a fixed strength of 20 per second, independent of tilt.
        if (Input.GetKey(KeyCode.D))
        {
            BallRig.AddForce(Vector2.right * 20 * Time.deltaTime);
        }
        if (Input.GetKey(KeyCode.A))
        {
            BallRig.AddForce(Vector2.left * 20 * Time.deltaTime);
        }
        // Converts the pointer into world space so that it can be compared with sprite bounds.
        Vector2 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        bool IsOnDoors = Doors.GetComponent<SpriteRenderer>().bounds.Contains(pos);
        // Clicks are ignored unless timeScale is exactly 1.
        if (IsOnDoors && OpenDoors && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            ItalyDoorSource.clip = ItalyDoor;
            ItalyDoorSource.Play();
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
    /// <summary>
    /// Runs one second after the door click, giving the door animations time to play before
    /// NextLevel moves to the origin.
    /// </summary>
    private void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0, 0);
    }
}
