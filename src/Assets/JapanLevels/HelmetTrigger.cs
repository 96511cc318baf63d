/*
 * While this piece overlaps the collider named HelmetTriggerGO, it plays the MenuButton clip on
 * JapanMainSource, deactivates itself, moves to x = -100 and shows HelmetSprite on that target
 * object.
 */
using UnityEngine;

public class HelmetTrigger : MonoBehaviour
{
    GameObject HelmetTriggerGO;
    public Sprite HelmetSprite;
    private AudioClip EqInput;
    private AudioSource JapanMainSource;

    void Start()
    {
        JapanMainSource = GameObject.Find("JapanMainSource").GetComponent<AudioSource>();
        EqInput = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");
        HelmetTriggerGO = GameObject.Find("HelmetTriggerGO");
    }
    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "HelmetTriggerGO")
        {
            JapanMainSource.clip = EqInput;
            JapanMainSource.Play();
            // Deactivating stops the per-step OnTriggerStay2D calls, which would otherwise replay
            // the clip every physics step.
            gameObject.SetActive(false);
            gameObject.transform.position = new Vector2(-100f, 0f);
            HelmetTriggerGO.GetComponent<SpriteRenderer>().sprite = HelmetSprite;
        }
    }
}
