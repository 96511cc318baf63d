/*
 * While this piece overlaps the collider named RightHandTriggerGO, it plays the MenuButton clip on
 * JapanMainSource, deactivates itself, moves to x = -100 and shows RightHandSprite on that target
 * object. Update is empty.
 */
using UnityEngine;

public class RightHandTrigger : MonoBehaviour
{
    GameObject RightHandTriggerGO;
    public Sprite RightHandSprite;
    private AudioClip EqInput;
    private AudioSource JapanMainSource;

    void Start()
    {
        JapanMainSource = GameObject.Find("JapanMainSource").GetComponent<AudioSource>();
        EqInput = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");
        RightHandTriggerGO = GameObject.Find("RightHandTriggerGO");

    }

    void Update()
    {

    }
    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "RightHandTriggerGO")
        {
            JapanMainSource.clip = EqInput;
            JapanMainSource.Play();
            // Deactivating stops the per-step OnTriggerStay2D calls, which would otherwise replay
            // the clip every physics step.
            gameObject.SetActive(false);
            gameObject.transform.position = new Vector2(-100f, 0f);
            RightHandTriggerGO.GetComponent<SpriteRenderer>().sprite = RightHandSprite;
        }
    }
}
