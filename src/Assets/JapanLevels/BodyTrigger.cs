/*
 * While this piece overlaps the collider named BodyTriggerGO, it plays the MenuButton clip on
 * JapanMainSource, deactivates itself, moves to x = -100 and shows BodySprite on that target
 * object.
 */
using UnityEngine;

public class BodyTrigger : MonoBehaviour
{
    GameObject BodyTriggerGO;
    public Sprite BodySprite;
    private AudioClip EqInput;
    private AudioSource JapanMainSource;

    void Start()
    {
        JapanMainSource = GameObject.Find("JapanMainSource").GetComponent<AudioSource>();
        EqInput = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");
        BodyTriggerGO = GameObject.Find("BodyTriggerGO");
    }
    void OnTriggerStay2D(Collider2D coll)
    {

        if (coll.gameObject.name == "BodyTriggerGO")
        {
            JapanMainSource.clip = EqInput;
            JapanMainSource.Play();
            // Deactivating stops the per-step OnTriggerStay2D calls, which would otherwise replay
            // the clip every physics step.
            gameObject.SetActive(false);
            gameObject.transform.position = new Vector2(-100f, 0f);
            BodyTriggerGO.GetComponent<SpriteRenderer>().sprite = BodySprite;

        }
    }
}
