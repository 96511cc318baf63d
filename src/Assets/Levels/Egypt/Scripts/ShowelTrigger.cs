/*
 * When the dragged shovel's trigger touches the object named Sand, this hides both. It then sets
 * OpenDoors on the Egypt4Controll found on Egypt4Controller and schedules the level-finish clip
 * for 0.1 s later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ShowelTrigger : MonoBehaviour {

    private GameObject Sand;

    private AudioClip LevelFinish;
    private AudioSource EgyptSourceDoors;

    // Use this for initialization
    void Start () {
        Sand = GameObject.Find("Sand");

        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        EgyptSourceDoors = GameObject.Find("EgyptSourceDoors").GetComponent<AudioSource>();
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Sand")
        {
            // Sand was found in Start while still active; Find could not locate it after this
            // line.
            Sand.SetActive(false);
            gameObject.SetActive(false);
            GameObject.Find("Egypt4Controller").GetComponent<Egypt4Controll>().OpenDoors = true;
            Invoke("PlayLevelFinish", 0.1F);
        }
    }

    void PlayLevelFinish()
    {
        EgyptSourceDoors.clip = LevelFinish;
        EgyptSourceDoors.Play();
    }

}
