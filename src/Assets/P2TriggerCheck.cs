/*
 * On a 2D trigger overlap with a collider named "P2Trigger", plays the board sound, swaps this
 * object for the hidden P2Clone and sets p2ok on the Japan8Controll component of the object with
 * that name.
 */
using UnityEngine;
using UnityEngine.UI;

public class P2TriggerCheck : MonoBehaviour
{
    GameObject P2Clone;
    private AudioClip PickItem;
    private AudioSource JapanMainSource;

    void Start()
    {
        PickItem = Resources.Load<AudioClip>("Audio/Sound/Japan/JapanBoard");
        JapanMainSource = GameObject.Find("JapanMainSource").GetComponent<AudioSource>();

        P2Clone = GameObject.Find("P2Clone");
        P2Clone.SetActive(false);
    }

    private void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "P2Trigger")
        {
            JapanMainSource.clip = PickItem;
            JapanMainSource.Play();
            // Deactivating this object stops its trigger callbacks, so the swap and the flag write
            // happen once.
            gameObject.SetActive(false);
            P2Clone.SetActive(true);
            GameObject.Find("Japan8Controll").GetComponent<Japan8Controll>().p2ok = true;
        }
    }

}
