/*
 * Moves with the device's tilt and counts passes over two trigger objects. Each entry into
 * Trigger1 or Trigger2 adds one to SawCount, and a Trigger1 entry may also play the Saw1 clip. At
 * a count of 30 the finish clip plays, this object and Tree are hidden, and Texas5Controll's
 * OpenDoors is set, which unlocks its door click.
 */
using UnityEngine;

public class SawItemTrigger : MonoBehaviour
{
    public int SawCount;

    private GameObject Tree;

    private AudioSource TexasSource;
    private AudioClip SawClip;
    private AudioClip LevelFinish;
    private bool PlayLevelFinishOnce;
    private bool PlaySawClip;

    private void Awake()
    {
        Tree = GameObject.Find("Tree");
    }

    private void Start()
    {
        PlaySawClip = true;

        PlayLevelFinishOnce = true;

        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        TexasSource = GameObject.Find("TexasSource").GetComponent<AudioSource>();
        SawClip = Resources.Load<AudioClip>("Audio/Sound/Texas/Saw1"); 
    }


    private void Update()
    {
        #region [ Accelerometer ]

        var tilt = Input.acceleration;
        transform.Translate(tilt.x * 0.3f, 0, 0);


        if (TexasSource.isPlaying == SawClip)
        {
            PlaySawClip = false;
        }
        else
        {
            PlaySawClip = true;
        }

        #endregion

        // If entries alternate between both triggers, 15 entries into each reach 30.
        // PlayLevelFinishOnce keeps this block from running a second time.
        if (SawCount >= 30 & PlayLevelFinishOnce)
        {
            PlayLevelFinishOnce = false;

            TexasSource.clip = LevelFinish;
            TexasSource.Play();

            gameObject.SetActive(false);
            Tree.SetActive(false);
            GameObject.Find("Texas5Controll").GetComponent<Texas5Controll>().OpenDoors = true;
        }
    }


    private void OnTriggerEnter2D(Collider2D coll)
    {
        if(coll.gameObject.name == "Trigger1")
        {

            if(PlaySawClip)
            {
                TexasSource.clip = SawClip;
                TexasSource.Play();
            }

            // Only entries count, so the saw must leave and re-enter a trigger to add another
            // point.
            SawCount = SawCount + 1;
        }


        if(coll.gameObject.name == "Trigger2")
        {
            SawCount = SawCount + 1;
        }
    }
}
