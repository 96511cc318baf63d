/*
 * Plays the brick sound on the shared door audio source when this object's trigger meets the
 * object named crevice1, then hides itself and the crevice.
 */
using UnityEngine;

public class Brick1Trigger : MonoBehaviour {

    private GameObject crevice1;

    private AudioClip BrickInput;
    private AudioSource EgyptSourceDoors;

    // Use this for initialization
    void Start () {

        BrickInput = Resources.Load<AudioClip>("Audio/Sound/Egypt/BrickInWall");
        EgyptSourceDoors = GameObject.Find("EgyptSourceDoors").GetComponent<AudioSource>();
        crevice1 = GameObject.Find("crevice1");

    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "crevice1")
        {
            EgyptSourceDoors.clip = BrickInput;
            EgyptSourceDoors.Play();
            // The crevice reference comes from Start, because GameObject.Find does not return
            // inactive objects.
            gameObject.SetActive(false);
            crevice1.SetActive(false);
        }
    }

}
