/*
 * When an object named crevice2 enters this object's 2D trigger, this plays the brick-in-wall clip
 * on the shared door audio source and then deactivates both this object and the crevice.
 */
using UnityEngine;

public class Brick2Trigger : MonoBehaviour
{
    GameObject crevice2;

    AudioClip BrickInput;

    AudioSource EgyptSourceDoors;

    // Start is called before the first frame update
    void Start()
    {
        BrickInput = Resources.Load<AudioClip>("Audio/Sound/Egypt/BrickInWall");
        EgyptSourceDoors = GameObject.Find("EgyptSourceDoors").GetComponent<AudioSource>();
        crevice2 = GameObject.Find("crevice2");
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        // Matching is by exact object name, so any other collider passing through is ignored.
        if (coll.gameObject.name == "crevice2")
        {
            EgyptSourceDoors.clip = BrickInput;
            EgyptSourceDoors.Play();
            gameObject.SetActive(false);
            crevice2.SetActive(false);
        }
    }
}
