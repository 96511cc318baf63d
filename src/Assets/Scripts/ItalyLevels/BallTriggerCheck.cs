using UnityEngine;

/// <summary>
/// Passes trigger contacts to Italy7Controll. The bc zones push with force, the Collider zones pick
/// one of three move flags, and FinishLevel ends the level.
/// </summary>
public class BallTriggerCheck : MonoBehaviour {

    private GameObject Armory;
    private GameObject Ball;

    private AudioClip LevelFinish;
    private AudioSource ItalySource;

    /// <summary>
    /// Lets the finish block run only on the first FinishLevel entry.
    /// </summary>
    private bool PlayOnce;

    void Start () {
        PlayOnce = true;
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        ItalySource = GameObject.Find("ItalySource").GetComponent<AudioSource>();
        Armory = GameObject.Find("Armory");
        Ball = GameObject.Find("Ball");

    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "bc1")
        {
            // The push is applied on entry here and then on every physics step in OnTriggerStay2D,
            // so it starts on the first contact.
            GameObject.Find("Italy7Controll").GetComponent<Italy7Controll>().AddForceUp();
        }
        if (coll.gameObject.name == "bc2")
        {
            GameObject.Find("Italy7Controll").GetComponent<Italy7Controll>().AddForceRight();
        }
        if (coll.gameObject.name == "bc3")
        {
           GameObject.Find("Italy7Controll").GetComponent<Italy7Controll>().AddForceDown();
        }


        // Each Collider entry sets exactly one of move1, move2 and move3 true and the other two
        // false.
        if (coll.gameObject.name == "Collider1A")
        {
            
            GameObject.Find("Italy7Controll").GetComponent<Italy7Controll>().move1 = true;
            GameObject.Find("Italy7Controll").GetComponent<Italy7Controll>().move2 = false;
            GameObject.Find("Italy7Controll").GetComponent<Italy7Controll>().move3 = false;
        }
        if (coll.gameObject.name == "Collider2A")
        {
            
            GameObject.Find("Italy7Controll").GetComponent<Italy7Controll>().move2 = true;
            GameObject.Find("Italy7Controll").GetComponent<Italy7Controll>().move3 = false;
            GameObject.Find("Italy7Controll").GetComponent<Italy7Controll>().move1 = false;
        }
        if (coll.gameObject.name == "Collider3A")
        {
            GameObject.Find("Italy7Controll").GetComponent<Italy7Controll>().move3 = true;
            GameObject.Find("Italy7Controll").GetComponent<Italy7Controll>().move2 = false;
            GameObject.Find("Italy7Controll").GetComponent<Italy7Controll>().move1 = false;
        }


        // The controller is looked up by object name, so it must be named exactly Italy7Controll.
        if (coll.gameObject.name == "FinishLevel" && PlayOnce == true)
        {
            PlayOnce = false;
            ItalySource.clip = LevelFinish;
            ItalySource.Play();
            Armory.SetActive(false);
            Ball.SetActive(false);
            GameObject.Find("Italy7Controll").GetComponent<Italy7Controll>().OpenDoors = true;

        }

    }



    void OnTriggerStay2D(Collider2D coll)
    {

        // The force keeps adding up on every physics step while the trigger stays inside the zone.
        if (coll.gameObject.name == "bc1")
        {
            GameObject.Find("Italy7Controll").GetComponent<Italy7Controll>().AddForceUp();
        }
        if (coll.gameObject.name == "bc2")
        {
            GameObject.Find("Italy7Controll").GetComponent<Italy7Controll>().AddForceRight();
        }
        if (coll.gameObject.name == "bc3")
        {
            GameObject.Find("Italy7Controll").GetComponent<Italy7Controll>().AddForceDown();
        }


      

    }

}
