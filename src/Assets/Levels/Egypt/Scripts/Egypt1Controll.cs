/*
 * Runs the first level. A click on this object's own sprite shows the arrow, activates NextLevel
 * and moves it to the origin, sets the Animator's _doorsOpen flag and plays the door sound. A
 * click on NextLevel then records Egypt1 in PlayerPrefs and loads Egypt2, and both clicks count
 * only while Time.timeScale is exactly 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Egypt1Controll : MonoBehaviour, ILevelControll {

    private Animator _anim;

    private GameObject Arrow;
    private GameObject NextLevel;

    private AudioClip EgyptDoorClip;
    private AudioSource EgyptSourceDoors;

    private void Start()
    {
        EgyptDoorClip = Resources.Load<AudioClip>("Audio/Sound/Egypt/EgyptDoors");
        EgyptSourceDoors = GameObject.Find("EgyptSourceDoors").GetComponent<AudioSource>();
        _anim = GetComponent<Animator>();
        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);
        NextLevel = GameObject.Find("NextLevel");
    }

    // Update is called once per frame
    void Update () {

        Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Measured before the door click moves NextLevel, so the opening click is tested against
        // NextLevel's old position.
        bool overNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);

        if (GetComponent<SpriteRenderer>().bounds.Contains(mousePos) && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
            {
            Arrow.SetActive(true);
            NextLevel.SetActive(true);
            NextLevel.transform.position = new Vector2(0, 0);
            _anim.SetBool("_doorsOpen", true);
            EgyptSourceDoors.clip = EgyptDoorClip;
            EgyptSourceDoors.Play();
        }

        if (overNextLevel && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            GoNext();
        }
    }

    public void GoNext()
    {
        PlayerPrefs.SetInt("Egypt1", 1);
        SceneManager.LoadScene("Egypt2");
    }
}
