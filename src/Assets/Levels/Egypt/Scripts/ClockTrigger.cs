/*
 * Each frame this object turns around Z by the device's sideways tilt. When it touches the object
 * named ClockTrigger, it stops turning, sets Finish on the Egypt3Controll found on
 * Egypt3Controller, and plays the level-finish clip 0.1 s later.
 */
using UnityEngine;

public class ClockTrigger : MonoBehaviour {

    private AudioClip LevelFinish;
    private AudioSource EgyptSourceDoors;
    private float speedRotateAcc = 1;

    // Use this for initialization
    void Start () {

        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        EgyptSourceDoors = GameObject.Find("EgyptSourceDoors").GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () {

        float axelerometr = Input.acceleration.x;
        // Rotate takes degrees, so a tilt x of 0.5 turns it 0.5 degrees in that frame.
        transform.Rotate(0, 0, axelerometr * speedRotateAcc);

    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "ClockTrigger")
        {
            // A zero multiplier keeps Update running but freezes the rotation.
            speedRotateAcc = 0;
            GameObject.Find("Egypt3Controller").GetComponent<Egypt3Controll>().Finish = true;
            Invoke("PlayLevelFinish", 0.1F);
        }
    }

    void PlayLevelFinish()
    {
        EgyptSourceDoors.clip = LevelFinish;
        EgyptSourceDoors.Play();
    }
}
