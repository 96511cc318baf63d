/*
 * When this object's trigger overlaps a collider named "P4Trigger", the board sound plays, this
 * object gives way to P4Clone and p4ok is set on the Japan8Controll component.
 */
using UnityEngine;
using UnityEngine.UI;

public class P4TriggerCheck : MonoBehaviour
{
    GameObject P4Clone;
    private AudioClip PickItem;
    private AudioSource JapanMainSource;

    void Start()
    {
        PickItem = Resources.Load<AudioClip>("Audio/Sound/Japan/JapanBoard");
        JapanMainSource = GameObject.Find("JapanMainSource").GetComponent<AudioSource>();

        P4Clone = GameObject.Find("P4Clone");
        P4Clone.SetActive(false);
    }

    private void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "P4Trigger")
        {
            JapanMainSource.clip = PickItem;
            JapanMainSource.Play();
            gameObject.SetActive(false);
            P4Clone.SetActive(true);
            // The lookup needs an object named exactly "Japan8Controll" that carries the
            // Japan8Controll component.
            GameObject.Find("Japan8Controll").GetComponent<Japan8Controll>().p4ok = true;
        }
    }

}
