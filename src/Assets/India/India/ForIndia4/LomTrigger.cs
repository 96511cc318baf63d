/*
 * Removes desks when this object's trigger enters one named Desk1, Desk2 or Desk3, but only once
 * the matching lock is inactive. A removal plays the board clip, moves the desk to (-100, 0) and
 * deactivates it. India4Controll watches all three desks and enables its doors once none is
 * active.
 */
using UnityEngine;

public class LomTrigger : MonoBehaviour
{
    GameObject Lock1;
    GameObject Lock2;
    GameObject Lock3;

    GameObject Desk1;
    GameObject Desk2;
    GameObject Desk3;

    AudioSource IndiaMainSource;
    AudioClip BoardClip;

    void Awake()
    {
        Lock1 = GameObject.Find("Lock1");
        Lock2 = GameObject.Find("Lock2");
        Lock3 = GameObject.Find("Lock3");
    }

    void Start()
    {
        Desk1 = GameObject.Find("Desk1");
        Desk2 = GameObject.Find("Desk2");
        Desk3 = GameObject.Find("Desk3");

        BoardClip = Resources.Load<AudioClip>("Audio/Sound/India/Board");
        IndiaMainSource = GameObject.Find("IndiaMainSource").GetComponent<AudioSource>();
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        // Each desk check is independent, so a desk touched before its key has opened the lock
        // simply stays; touching it again later works.
        if (coll.gameObject.name == "Desk1" && Lock1.activeInHierarchy == false)
        {
            IndiaMainSource.clip = BoardClip;
            IndiaMainSource.Play();
            Desk1.transform.position = new Vector2(-100, 0);
            Desk1.SetActive(false);
        }

        if (coll.gameObject.name == "Desk2" && Lock2.activeInHierarchy == false)
        {
            IndiaMainSource.clip = BoardClip;
            IndiaMainSource.Play();
            Desk2.transform.position = new Vector2(-100, 0);
            Desk2.SetActive(false);
        }

        if (coll.gameObject.name == "Desk3" && Lock3.activeInHierarchy == false)
        {
            IndiaMainSource.clip = BoardClip;
            IndiaMainSource.Play();
            Desk3.transform.position = new Vector2(-100, 0);
            Desk3.SetActive(false);
        }
    }
}
