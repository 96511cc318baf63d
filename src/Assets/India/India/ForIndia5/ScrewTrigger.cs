/*
 * When this object's trigger meets the collider named Lock, it plays the lock-open clip and
 * activates BoardPlay. India5Controll hides BoardPlay at start and hides it again once all three
 * buttons are hit.
 */
using UnityEngine;

public class ScrewTrigger : MonoBehaviour
{
    GameObject BoardPlay;

    AudioSource IndiaMainSource;
    AudioClip LockOpen;

    private void Start()
    {
        LockOpen = Resources.Load<AudioClip>("Audio/Sound/India/LockOpen");
        IndiaMainSource = GameObject.Find("IndiaMainSource").GetComponent<AudioSource>();
        BoardPlay = GameObject.Find("BoardPlay");
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if(coll.gameObject.name == "Lock")
        {
            IndiaMainSource.clip = LockOpen;
            IndiaMainSource.Play();
            BoardPlay.SetActive(true);
        }
    }
}
