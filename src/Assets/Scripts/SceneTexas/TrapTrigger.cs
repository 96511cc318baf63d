/*
 * Plays the trap sequence the first time an object named Cowboy enters this trigger. It plays a
 * trap sound and raises OpenDoors on the Texas10Controll object so its doors can open. Two seconds
 * later the cowboy and nearby props are cleared away, and the level-finish sound plays.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TrapTrigger : MonoBehaviour
{
    private GameObject Cowboy;

    private GameObject BoxBroken1;
    private GameObject BoxBroken2;
    private GameObject Cart;
    private GameObject Hand;

    private AudioSource TexasSource;
    private AudioSource TexasDoorSource;
    private AudioClip TrapClip;
    private AudioClip LevelFinish;
    private bool TrapPlayOnly;

    void Start()
    {
        TrapPlayOnly = true;

        TexasSource = GameObject.Find("TexasSource").GetComponent<AudioSource>();
        TexasDoorSource = GameObject.Find("TexasDoorSource").GetComponent<AudioSource>();
        TrapClip = Resources.Load<AudioClip>("Audio/Sound/Texas/Trap");
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");

        Cowboy = GameObject.Find("Cowboy");

        BoxBroken1 = GameObject.Find("BoxBroken1");
        BoxBroken2 = GameObject.Find("BoxBroken2");
        Cart = GameObject.Find("Cart");
        Hand = GameObject.Find("Hand");
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        // TrapPlayOnly starts true in Start and is cleared here, so later contacts are ignored.
        if(coll.gameObject.name == "Cowboy" && TrapPlayOnly)
        {
            TrapPlayOnly = false;
            TexasDoorSource.clip = TrapClip;
            TexasDoorSource.Play();
            GameObject.Find("Texas10Controll").GetComponent<Texas10Controll>().OpenDoors = true;
            Invoke("OffAll", 2.0f);
        }
    }

    void OffAll()
    {
        // Deactivating the cowboy also makes Texas10Controll mute TexasSource on its next Update.
        Cowboy.SetActive(false);
        // The props are moved to x -100 rather than deactivated; only the cowboy and the hand are
        // switched off.
        BoxBroken1.transform.position = new Vector2(-100, 0);
        BoxBroken2.transform.position = new Vector2(-100, 0);
        Cart.transform.position = new Vector2(-100, 0);
        Hand.SetActive(false);
        gameObject.transform.position = new Vector2(-100, 0);

        TexasDoorSource.clip = LevelFinish;
        TexasDoorSource.Play();
    }

}
