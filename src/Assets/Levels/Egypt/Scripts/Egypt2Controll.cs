/*
 * Runs the brick level. Clicking the wall brick plays a pick sound and starts its pickUp
 * animation, and one second later ActiveItem swaps it for BrickInventory. Pressing on
 * BrickInventory drags it with the cursor until the button is released, and at any other time it
 * is held at Inventory1's position. BrickCheck sets OpenDoors when the dragged brick reaches
 * BrickPlace; a door click then opens the doors and moves NextLevel to the origin. Clicking
 * NextLevel records Egypt2 and loads Egypt3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Egypt2Controll : MonoBehaviour, ILevelControll {

    private bool follow;
    private GameObject Inventory1;
    /// <summary>
    /// Slot position read once in Start; the dragged item is put back here on every frame where
    /// follow is false.
    /// </summary>
    private Vector2 Inventory1Pos;

    private GameObject Arrow;
    private GameObject NextLevel;

    private GameObject Doors;

    private GameObject Brick;
    private GameObject BrickInventory;
    private Animator _animDoors;
    private Animator _animBrick;

    public bool OpenDoors = false;

    private AudioClip BrickPick;
    private AudioClip EgyptDoorClip;
    private AudioSource EgyptSourceDoors;

    public void GoNext()
    {
        PlayerPrefs.SetInt("Egypt2", 1);
        SceneManager.LoadScene("Egypt3");
    }

    // Use this for initialization
    void Start () {

        BrickPick = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");
        EgyptDoorClip = Resources.Load<AudioClip>("Audio/Sound/Egypt/EgyptDoors");
        EgyptSourceDoors = GameObject.Find("EgyptSourceDoors").GetComponent<AudioSource>();

        _animBrick = GameObject.Find("Brick").GetComponent<Animator>();
        _animDoors = GameObject.Find("Doors").GetComponent<Animator>();
        Brick = GameObject.Find("Brick");
        BrickInventory = GameObject.Find("BrickInventory");
        // Found before it is hidden, since Find skips inactive objects; it stays hidden until
        // ActiveItem runs.
        BrickInventory.SetActive(false);
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);
        NextLevel = GameObject.Find("NextLevel");
        Inventory1 = GameObject.Find("Inventory1");
        Inventory1Pos = Inventory1.transform.position;
  

    }
	
	// Update is called once per frame
	void Update () {
        Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        bool overNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);

        if (BrickInventory.GetComponent<SpriteRenderer>().bounds.Contains(mousePos) && Time.timeScale == 1f)
        {

            if (Input.GetMouseButtonDown(0))
            {
                follow = true;
            }
        }

        // Releasing the button clears follow even when the cursor has left the item, so the drag
        // ends anywhere.
        if (Input.GetMouseButtonUp(0))
        {
            follow = false;
        }

        if (follow == true)
        {
                // z is pinned to 0 instead of the camera's z; for example, a cursor at world (2,
                // -1) puts the brick at (2, -1, 0).
                BrickInventory.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }

        if (follow == false)
        {
                // Because the brick snaps back on every idle frame, a drop that misses BrickPlace
                // simply returns it to the slot.
                BrickInventory.transform.position = Inventory1Pos;
        }

        if (Brick.GetComponent<SpriteRenderer>().bounds.Contains(mousePos) && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            _animBrick.SetBool("pickUp", true);
            Invoke("ActiveItem", 1f);
            EgyptSourceDoors.clip = BrickPick;
            EgyptSourceDoors.Play();
        }

        if (Doors.GetComponent<SpriteRenderer>().bounds.Contains(mousePos) && OpenDoors && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            _animDoors.SetBool("_doorsOpen", true);
            Arrow.SetActive(true);
            NextLevel.transform.position = new Vector2(0, 0);
            EgyptSourceDoors.clip = EgyptDoorClip;
            EgyptSourceDoors.Play();
        }

        if (overNextLevel && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            GoNext();
        }
    }

    void ActiveItem()
    {
        BrickInventory.SetActive(true);
        Brick.SetActive(false);
    }

}
