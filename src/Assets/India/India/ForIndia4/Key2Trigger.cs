/*
 * When this object's trigger meets the collider named Lock2, it plays the lock-open clip, then
 * switches off itself and Lock2 and parks both at (-100, 0). Once Lock2 is inactive, LomTrigger
 * lets Desk2 be removed.
 */
using UnityEngine;

public class Key2Trigger : MonoBehaviour
{
    GameObject Lock2;

    AudioClip LockOpen;
    AudioSource IndiaMainSource;

    private void Start()
    {
        LockOpen = Resources.Load<AudioClip>("Audio/Sound/India/LockOpen");
        IndiaMainSource = GameObject.Find("IndiaMainSource").GetComponent<AudioSource>();

        Lock2 = GameObject.Find("Lock2");
    }
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Lock2")
        {
            IndiaMainSource.clip = LockOpen;
            IndiaMainSource.Play();

            gameObject.SetActive(false);
            gameObject.transform.position = new Vector2(-100, 0);
            Lock2.transform.position = new Vector2(-100, 0);
            Lock2.SetActive(false);
        }
    }
}
