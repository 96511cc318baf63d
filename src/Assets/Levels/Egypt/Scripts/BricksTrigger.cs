/*
 * When the object named WeightBrick enters this trigger, this plays the level-6 brick clip, hides
 * this object and increments the public BrickCount on Egypt6Controller, which moves the box and
 * weight there.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BricksTrigger : MonoBehaviour
{
    AudioClip BrickInput;

    AudioSource EgyptSourceDoors;
    // Start is called before the first frame update
    void Start()
    {
        BrickInput = Resources.Load<AudioClip>("Audio/Sound/Egypt/BrickLevel6");
        EgyptSourceDoors = GameObject.Find("EgyptSourceDoors").GetComponent<AudioSource>();
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "WeightBrick")
        {
            EgyptSourceDoors.clip = BrickInput;
            EgyptSourceDoors.Play();
            gameObject.SetActive(false);
            // The controller is found by name on every hit, so an object named Egypt6Controller
            // carrying that component must exist in the scene.
            GameObject.Find("Egypt6Controller").GetComponent<Egypt6Controller>().BrickCount++;
        }
    }
}
