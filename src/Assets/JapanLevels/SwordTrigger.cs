/*
 * While this piece overlaps the collider named SwordTriggerGO, it plays the MenuButton clip on
 * JapanMainSource, deactivates itself, moves to x = -100 and shows SwordSprite on that target
 * object. Update is empty.
 */
using UnityEngine;

public class SwordTrigger : MonoBehaviour
{
    GameObject SwordTriggerGO;
    public Sprite SwordSprite;
    private AudioClip EqInput;
    private AudioSource JapanMainSource;

    void Start()
    {
        JapanMainSource = GameObject.Find("JapanMainSource").GetComponent<AudioSource>();
        EqInput = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");
        SwordTriggerGO = GameObject.Find("SwordTriggerGO");
    }

    void Update()
    {

    }
    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "SwordTriggerGO")
        {
            JapanMainSource.clip = EqInput;
            JapanMainSource.Play();
            // Deactivating stops the per-step OnTriggerStay2D calls, which would otherwise replay
            // the clip every physics step.
            gameObject.SetActive(false);
            gameObject.transform.position = new Vector2(-100f, 0f);
            SwordTriggerGO.GetComponent<SpriteRenderer>().sprite = SwordSprite;
        }
    }
}
