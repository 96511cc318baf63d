/*
 * Tracks the amulet's overlap in the mirror level. On entry it plays the amulet sound after 0.1 s,
 * then the level-finish sound 0.1 s after that. While they overlap, it keeps the amulet's second
 * sprite and OpenDoors on Egypt10Controll set on each stay callback. On exit it restores the first
 * sprite and clears OpenDoors. Both clips share the door audio source, so the later clip replaces
 * the earlier one.
 */
using UnityEngine;

public class MirrorRight1 : MonoBehaviour {

	private GameObject Amulet;
    private Sprite Amulet1;
    private Sprite Amulet2;

    private AudioClip AmuletSound;
    private AudioClip LevelFinish;
    private AudioSource EgyptSourceDoors;

    void Start()
    {
        Amulet1 = Resources.Load<Sprite>("Egypt/Level10/Amulet1");
        Amulet2 = Resources.Load<Sprite>("Egypt/Level10/Amulet2");
        AmuletSound = Resources.Load<AudioClip>("Audio/Sound/Egypt/Amulet");
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        EgyptSourceDoors = GameObject.Find("EgyptSourceDoors").GetComponent<AudioSource>();
        Amulet = GameObject.Find ("Amulet");
    }

	void OnTriggerEnter2D(Collider2D coll)
	{
        if (coll.gameObject.name == "Amulet")
        {
            Invoke("FinishLevelMusic", 0.1F);
        }
    }

    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Amulet")
        {
            // Set on every stay callback; turning the mirror away clears it in OnTriggerExit2D,
            // and door clicks are ignored again.
            GameObject.Find("Egypt10Controll").GetComponent<Egypt10Controll>().OpenDoors = true;
            Amulet.GetComponent<SpriteRenderer>().sprite = Amulet2;
        }
    }

    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Amulet")
        {
        	Amulet.GetComponent<SpriteRenderer>().sprite = Amulet1;    
        	GameObject.Find("Egypt10Controll").GetComponent<Egypt10Controll>().OpenDoors = false;
        }
    }

    void FinishLevelMusic()
    {
        EgyptSourceDoors.clip = AmuletSound;
        EgyptSourceDoors.Play();
        Invoke("PlayLevelFinish", 0.1F);
    }

    void PlayLevelFinish()
    {
        EgyptSourceDoors.clip = LevelFinish;
        EgyptSourceDoors.Play();
    }
}
