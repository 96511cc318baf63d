/*
 * Once SiggaretItemTrigger has set SiggaretInputed, touching the object named Cowboy moves this
 * item to (-100, 0), deactivates it, shows Saw and schedules OffItems1 to hide Cowboy one second
 * later.
 */
using UnityEngine;

public class MatchesItemTrigger : MonoBehaviour
{
    public bool SiggaretInputed;

    private GameObject Saw;
    private GameObject Cowboy;

    private void Awake()
    {
        Cowboy = GameObject.Find("Cowboy");
        Saw = GameObject.Find("Saw");
    }

    private void OnTriggerStay2D(Collider2D coll)
    {
        if(coll.gameObject.name == "Cowboy" && SiggaretInputed)
        {
            gameObject.transform.position = new Vector2(-100, 0);
            gameObject.SetActive(false);

            Saw.SetActive(true);

            Invoke("OffItems1", 1);
        }
    }
    private void OffItems1()
    {
        Cowboy.SetActive(false);
        Saw.SetActive(true);
    }
}
