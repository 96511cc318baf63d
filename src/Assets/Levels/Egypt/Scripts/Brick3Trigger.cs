using UnityEngine;

public class Brick3Trigger : MonoBehaviour
{
    GameObject crevice3;

    AudioClip BrickInput;

    AudioSource EgyptSourceDoors;
    // Start is called before the first frame update
    void Start()
    {
        BrickInput = Resources.Load<AudioClip>("Audio/Sound/Egypt/BrickInWall");
        EgyptSourceDoors = GameObject.Find("EgyptSourceDoors").GetComponent<AudioSource>();
        crevice3 = GameObject.Find("crevice3");
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        // Matching is by exact object name, so any other collider passing through is ignored.
        if (coll.gameObject.name == "crevice3")
        {
            EgyptSourceDoors.clip = BrickInput;
            EgyptSourceDoors.Play();
            gameObject.SetActive(false);
            crevice3.SetActive(false);
        }
    }
}
