/*
 * When this object's trigger meets a collider named 8Trigger, it plays the level-finish clip on
 * the shared IndiaMainSource. It also sets OpenDoors on the India6Controll component of the object
 * with that name, which it looks up at the moment of contact.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ClockTriggerCheck : MonoBehaviour
{

    AudioClip LevelFinish;
    AudioSource IndiaMainSource;

    private void Start()
    {
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        IndiaMainSource = GameObject.Find("IndiaMainSource").GetComponent<AudioSource>();
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "8Trigger")
        {
            IndiaMainSource.clip = LevelFinish;
            IndiaMainSource.Play();
            GameObject.Find("India6Controll").GetComponent<India6Controll>().OpenDoors = true;
        }
    }
}
