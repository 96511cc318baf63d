/*
 * When this object's trigger overlaps a collider named "P5Trigger", the board sound plays, P5Clone
 * replaces this object and p5ok is set on the Japan8Controll component.
 */
using UnityEngine;
using UnityEngine.UI;

public class P5TriggerCheck : MonoBehaviour
{
    GameObject P5Clone;
    private AudioClip PickItem;
    private AudioSource JapanMainSource;

    void Start()
    {
        PickItem = Resources.Load<AudioClip>("Audio/Sound/Japan/JapanBoard");
        JapanMainSource = GameObject.Find("JapanMainSource").GetComponent<AudioSource>();

        P5Clone = GameObject.Find("P5Clone");
        P5Clone.SetActive(false);
    }

    private void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "P5Trigger")
        {
            // The board clip goes to the shared JapanMainSource and cuts off any sound it was
            // playing.
            JapanMainSource.clip = PickItem;
            JapanMainSource.Play();
            gameObject.SetActive(false);
            P5Clone.SetActive(true);
            GameObject.Find("Japan8Controll").GetComponent<Japan8Controll>().p5ok = true;
        }
    }

}
