/*
 * Runs the mirror level. While the button is held over any of the four mirrors, that mirror turns
 * 2 degrees per frame. Once OpenDoors is true, a click on the doors plays the door sound, starts
 * the open animation, shows the arrow and moves NextLevel to the origin one second later. Clicking
 * NextLevel stores the Egypt10 flag and loads the level-select scene. The MirrorRight1 trigger
 * handlers set and clear OpenDoors as the amulet enters and leaves, and every input check needs
 * Time.timeScale to be exactly 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Egypt10Controll : MonoBehaviour, ILevelControll {

    private GameObject MirrorLeft2, MirrorLeft1;
    private GameObject MirrorRight1, MirrorRight2;

    public bool OpenDoors = false;
    private Animator _animDoors;
    private GameObject Doors;

    private GameObject NextLevel;
    private GameObject Arrow;

    private AudioClip EgyptDoorClip;
    private AudioSource EgyptSourceDoors;

    public void GoNext()
    {
        // Stores 1 under the key Egypt10 in PlayerPrefs before the scene changes.
        PlayerPrefs.SetInt("Egypt10", 1);
        SceneManager.LoadScene("EgyptLevelsSelect");
        Debug.Log("Level11 Loading...");
    }

    // Use this for initialization
    void Start () {

        EgyptDoorClip = Resources.Load<AudioClip>("Audio/Sound/Egypt/EgyptDoors");
        EgyptSourceDoors = GameObject.Find("EgyptSourceDoors").GetComponent<AudioSource>();

        NextLevel = GameObject.Find("NextLevel");
        _animDoors = GameObject.Find("Doors").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        // Found while still active, since GameObject.Find cannot locate it once hidden.
        Arrow.SetActive(false);

        MirrorLeft1 = GameObject.Find ("MirrorLeft1");
        MirrorLeft2 = GameObject.Find ("MirrorLeft2");
        MirrorRight1 = GameObject.Find ("MirrorRight1");
        MirrorRight2 = GameObject.Find ("MirrorRight2");

	}

    void Update()
    {
        Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        if (MirrorLeft1.GetComponent<SpriteRenderer>().bounds.Contains(mousePos) && Time.timeScale == 1f && Input.GetMouseButton(0))
        {
            // GetMouseButton is true on every held frame, so the mirror keeps turning: 2 degrees a
            // frame is 120 degrees a second at 60 fps.
            MirrorLeft1.transform.Rotate(Vector3.forward * 2F);
        }

        if (MirrorLeft2.GetComponent<SpriteRenderer>().bounds.Contains(mousePos) && Time.timeScale == 1f && Input.GetMouseButton(0))
        {
            MirrorLeft2.transform.Rotate(Vector3.forward * 2F);
        }

        if (MirrorRight1.GetComponent<SpriteRenderer>().bounds.Contains(mousePos) && Time.timeScale == 1f && Input.GetMouseButton(0))
        {
            MirrorRight1.transform.Rotate(Vector3.forward * 2F);
        }

        if (MirrorRight2.GetComponent<SpriteRenderer>().bounds.Contains(mousePos) && Time.timeScale == 1f && Input.GetMouseButton(0))
        {
            MirrorRight2.transform.Rotate(Vector3.forward * 2F);
        }

        if (Doors.GetComponent<SpriteRenderer>().bounds.Contains(mousePos) && OpenDoors && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            EgyptSourceDoors.clip = EgyptDoorClip;
            EgyptSourceDoors.Play();
            _animDoors.SetBool("_doorsOpen", true);
            Arrow.SetActive(true);
            Invoke("NextLevelPos", 1f);
        }

        // Nothing here checks OpenDoors; this click depends only on where NextLevel sits, which
        // NextLevelPos sets to the origin.
        if (NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mousePos) && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            GoNext();
        }

    }

    private void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0, 0);
    }

}
