/*
 * Runs a shooting level with a pool of seven copies of the sheriff prefab. Every frame while
 * spawning is on, any inactive copy is placed at a random spot above and reactivated. Each copy
 * then falls via SheriffMove until SheriffTrigger deactivates it. Clicking a copy whose animator
 * is in SheriffAnimOff plays the shot, sets _picksheriff and scores a point. At 50 points the
 * finish clip plays, spawning stops, and OpenDoors enables the door and NextLevel clicks that lead
 * to TexasScene7.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Texas6Controll : MonoBehaviour, ILevelControll
{
    private GameObject SpawnObject;
    private List<GameObject> ObjectList;
    /// <summary>
    /// The pool size caps how many sheriffs are in play at once.
    /// </summary>
    private int ObjectsPooledCount = 7;



    private float Timer = 2;

    private Animator _animSheriff;

    private Text Score;
    private int ScoreCount;

    private bool CanSpawn;

    public bool OpenDoors;
    private Animator _animDoorLeft;
    private Animator _animDoorRight;
    private GameObject Doors;

    private GameObject NextLevel;

    private GameObject Arrow;


    private AudioSource TexasSource;
    private AudioSource TexasDoorSource;

    private AudioClip TexasDoor;
    private AudioClip LevelFinish;
    private AudioClip RevolverShoot;
    private bool PlayLevelFinishOnce;


    public void GoNext()
    {
        PlayerPrefs.SetInt("Texas6", 1);
        SceneManager.LoadScene("TexasScene7");
    }

    private void Awake()
    {
        // Loaded in Awake so the prefab exists before Start fills the pool.
        SpawnObject = Resources.Load<GameObject>("Texas/Level6/SheriffPrefab");
    }

    void Start()
    {
        PlayLevelFinishOnce = true;

        #region [ Audio ]

        TexasSource = GameObject.Find("TexasSource").GetComponent<AudioSource>();
        TexasDoorSource = GameObject.Find("TexasDoorSource").GetComponent<AudioSource>();

        TexasDoor = Resources.Load<AudioClip>("Audio/Sound/Texas/TexasDoor");
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        RevolverShoot = Resources.Load<AudioClip>("Audio/Sound/Texas/RevolverShoot");

        #endregion

        NextLevel = GameObject.Find("NextLevel");

        _animDoorLeft = GameObject.Find("LeftDoor").GetComponent<Animator>();
        _animDoorRight = GameObject.Find("RightDoor").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");

        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);

        CanSpawn = true;

        Score = GameObject.Find("Score").GetComponent<Text>();

        ObjectList = new List<GameObject>();

        for (int i = 0; i < ObjectsPooledCount; i++)
        {
            // Copies start inactive at (0, 15). The first Update's ObjectSpawn repositions and
            // activates all seven together.
            GameObject Sheriff = Instantiate(SpawnObject, new Vector3(0, 15, 0), Quaternion.identity);
            ObjectList.Add(Sheriff);

            Sheriff.SetActive(false);

            Sheriff.tag = "Sheriff";
        }
    }

    void Update()
    {
        if (CanSpawn)
        {
            ObjectSpawn();
        }

        // Shown as the running score over the target, e.g. 12/50.
        Score.text = ScoreCount + "/50";

        // PlayLevelFinishOnce limits this to one frame even though ScoreCount stays at or above
        // 50.
        if(ScoreCount >= 50 & PlayLevelFinishOnce)
        {
            PlayLevelFinishOnce = false;

            TexasDoorSource.clip = LevelFinish;
            TexasDoorSource.Play();

            OpenDoors = true;

            // This stops refilling the pool; sheriffs that are already active keep falling.
            CanSpawn = false;
        }

        Vector2 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        for (int i = 0; i < ObjectList.Count; i++)
        {
            _animSheriff = ObjectList[i].GetComponent<Animator>();
        }


        for (int i = 0; i < ObjectList.Count; i++)
        {
            bool clickObjectList = ObjectList[i].GetComponent<SpriteRenderer>().bounds.Contains(point);


            if (clickObjectList && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
            {
                // Only a sheriff whose animator is in SheriffAnimOff scores. SheriffMove clears
                // _picksheriff when the copy deactivates before reuse.
                if (ObjectList[i].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SheriffAnimOff"))
                {
                    for (int x = 0; x < ObjectList.Count; x++)
                    {
                        TexasSource.clip = RevolverShoot;
                        TexasSource.Play();

                        ObjectList[i].GetComponent<Animator>().SetBool("_picksheriff", true);
                    }
                    // One point per qualifying click on a sheriff, added after the clip and flag
                    // are set.
                    ScoreCount = ScoreCount + 1;
                }
            }
        }

        #region [ LeftDoor, RightDoor ]

        bool clickDoors = Doors.GetComponent<SpriteRenderer>().bounds.Contains(point);

        if (clickDoors & OpenDoors & Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            TexasDoorSource.clip = TexasDoor;
            TexasDoorSource.Play();

            _animDoorLeft.SetBool("_leftdoorOpen", true);
            _animDoorRight.SetBool("_rightdoorOpen", true);

            Arrow.SetActive(true);

            Invoke("NextLevelPos", 1);

        }

        #endregion

        bool clickNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(point);

        if(clickNextLevel & Time.timeScale == 1 & Input.GetMouseButtonDown(0))
        {
            GoNext();
        }
    }

    private void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0, 0);
    }

    private void ObjectSpawn()
    {
        for(int i = 0; i < ObjectList.Count; i++)
        {
            // Refill is immediate: a sheriff that deactivates is respawned on the next frame while
            // CanSpawn holds.
            if(ObjectList[i].activeInHierarchy == false)
            {
                // x spans -2 to 2 and y spans 6 to 25. At SheriffMove's 4 units per second, a copy
                // placed at y 25 arrives about 4.75 seconds after one placed at y 6.
                ObjectList[i].transform.position = new Vector3(Random.Range(-2.0f, 2.0f), Random.Range(6.0f, 25.00f), 0);
                ObjectList[i].SetActive(true);
            }
        }
    }
}
