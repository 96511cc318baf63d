/*
 * When this object's trigger meets the collider named Lock1, it plays the lock-open clip, then
 * deactivates both itself and Lock1 and moves each to (-100, 0). LomTrigger reads an inactive
 * Lock1 as the condition for removing Desk1.
 */
using UnityEngine;

public class Key1Trigger : MonoBehaviour
{
    GameObject Lock1;

    AudioClip LockOpen;
    AudioSource IndiaMainSource;

    private void Start()
    {
        LockOpen = Resources.Load<AudioClip>("Audio/Sound/India/LockOpen");
        IndiaMainSource = GameObject.Find("IndiaMainSource").GetComponent<AudioSource>();

        Lock1 = GameObject.Find("Lock1");
    }
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Lock1")
        {
            IndiaMainSource.clip = LockOpen;
            IndiaMainSource.Play();

            gameObject.SetActive(false);
            gameObject.transform.position = new Vector2(-100, 0);

            Lock1.transform.position = new Vector2(-100, 0);
            Lock1.SetActive(false);
        }
    }
}
