/*
 * When an object named crevice4 enters this object's 2D trigger, this plays the brick-in-wall clip
 * on the shared door audio source and then deactivates both this object and the crevice.
 */
using UnityEngine;

public class Brick4Trigger : MonoBehaviour
{
    GameObject crevice4;

    AudioClip BrickInput;

    AudioSource EgyptSourceDoors;
    // Start is called before the first frame update
    void Start()
    {
        BrickInput = Resources.Load<AudioClip>("Audio/Sound/Egypt/BrickInWall");
        EgyptSourceDoors = GameObject.Find("EgyptSourceDoors").GetComponent<AudioSource>();
        crevice4 = GameObject.Find("crevice4");
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        // Matching is by exact object name, so any other collider passing through is ignored.
        if (coll.gameObject.name == "crevice4")
        {
            EgyptSourceDoors.clip = BrickInput;
            EgyptSourceDoors.Play();
            gameObject.SetActive(false);
            crevice4.SetActive(false);
        }
    }
}
