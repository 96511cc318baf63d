/*
 * When this object's trigger meets the collider named Lock3, it plays the lock-open clip, then
 * deactivates itself and Lock3 and moves both to (-100, 0). LomTrigger waits for exactly that
 * inactive state before Desk3 can be removed.
 */
using UnityEngine;

public class Key3Trigger : MonoBehaviour
{
    GameObject Lock3;

    AudioClip LockOpen;
    AudioSource IndiaMainSource;

    private void Start()
    {
        LockOpen = Resources.Load<AudioClip>("Audio/Sound/India/LockOpen");
        IndiaMainSource = GameObject.Find("IndiaMainSource").GetComponent<AudioSource>();

        Lock3 = GameObject.Find("Lock3");
    }
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Lock3")
        {
            IndiaMainSource.clip = LockOpen;
            IndiaMainSource.Play();

            gameObject.SetActive(false);
            gameObject.transform.position = new Vector2(-100, 0);
            Lock3.transform.position = new Vector2(-100, 0);
            Lock3.SetActive(false);
        }
    }
}
