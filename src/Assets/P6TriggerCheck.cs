/*
 * When this object's trigger overlaps a collider named "P6Trigger", the board sound plays, P6Clone
 * replaces this object and p6ok is set on the Japan8Controll component.
 */
using UnityEngine;
using UnityEngine.UI;

public class P6TriggerCheck : MonoBehaviour
{
    GameObject P6Clone;
    private AudioClip PickItem;
    private AudioSource JapanMainSource;

    void Start()
    {
        PickItem = Resources.Load<AudioClip>("Audio/Sound/Japan/JapanBoard");
        JapanMainSource = GameObject.Find("JapanMainSource").GetComponent<AudioSource>();

        P6Clone = GameObject.Find("P6Clone");
        P6Clone.SetActive(false);
    }

    private void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "P6Trigger")
        {
            JapanMainSource.clip = PickItem;
            JapanMainSource.Play();
            // OnTriggerStay2D fires on every physics step while the overlap lasts, but disabling
            // this object ends that after the first match.
            gameObject.SetActive(false);
            P6Clone.SetActive(true);
            GameObject.Find("Japan8Controll").GetComponent<Japan8Controll>().p6ok = true;
        }
    }

}
