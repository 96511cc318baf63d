/*
 * On a 2D trigger overlap with a collider named "P3Trigger", plays the board sound, hides this
 * object, shows P3Clone and sets p3ok on the Japan8Controll component.
 */
using UnityEngine;
using UnityEngine.UI;

public class P3TriggerCheck : MonoBehaviour
{
    GameObject P3Clone;
    private AudioClip PickItem;
    private AudioSource JapanMainSource;

    void Start()
    {
        PickItem = Resources.Load<AudioClip>("Audio/Sound/Japan/JapanBoard");
        JapanMainSource = GameObject.Find("JapanMainSource").GetComponent<AudioSource>();

        // P3Clone must still be active at Start for GameObject.Find to see it; after that it stays
        // hidden until the match.
        P3Clone = GameObject.Find("P3Clone");
        P3Clone.SetActive(false);
    }

    private void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "P3Trigger")
        {
            JapanMainSource.clip = PickItem;
            JapanMainSource.Play();
            gameObject.SetActive(false);
            P3Clone.SetActive(true);
            GameObject.Find("Japan8Controll").GetComponent<Japan8Controll>().p3ok = true;
        }
    }

}
