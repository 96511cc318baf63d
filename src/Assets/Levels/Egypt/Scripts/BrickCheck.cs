/*
 * When this brick's trigger reaches the object named BrickPlace, it plays the brick sound and
 * schedules the level-finish sound for half a second later. It then hides the brick and the slot
 * and sets OpenDoors on the Egypt2Controll component, which lets that controller open the doors on
 * a click.
 */
using UnityEngine;

public class BrickCheck : MonoBehaviour {

    private GameObject BrickPlace;

    public bool doorsOpen = false;

    private AudioSource EgyptSourceDoors;
    private AudioClip BrickInput;
    private AudioClip LevelFinish;

	// Use this for initialization
	void Start () {

        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        BrickInput = Resources.Load<AudioClip>("Audio/Sound/Egypt/BrickInWall");
        EgyptSourceDoors = GameObject.Find("EgyptSourceDoors").GetComponent<AudioSource>();
        BrickPlace = GameObject.Find("BrickPlace");
        

    }

   void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "BrickPlace")
        {
            EgyptSourceDoors.clip = BrickInput;
            EgyptSourceDoors.Play();
            // Scheduled by method name, so renaming FinishLevelSound breaks this without a compile
            // error.
            Invoke("FinishLevelSound", 0.5F);
            gameObject.SetActive(false);
            BrickPlace.SetActive(false);
            GameObject.Find("Egypt2Controll").GetComponent<Egypt2Controll>().OpenDoors = true;
        }
    }

    void FinishLevelSound()
    {
        EgyptSourceDoors.clip = LevelFinish;
        EgyptSourceDoors.Play();
    }
}
