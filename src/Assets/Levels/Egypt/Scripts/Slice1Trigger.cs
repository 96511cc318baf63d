/*
 * Places a map piece. While a collider named Slice1 overlaps this object and the mouse button is
 * up, it plays a paper sound, deactivates its own object and shows Slice1Clone. Requiring the
 * button to be up means the piece counts only once it is released, not while it is dragged across.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Slice1Trigger : MonoBehaviour {

    private GameObject Slice1Clone;
    //-----=_Sounds_=---------------
    private AudioClip SliceInput;
    private AudioSource EgyptSourceDoors;
    //-----------------------------

    void Start() {
        //-------------=_Sound_=--------------

        SliceInput = Resources.Load<AudioClip>("Audio/Sound/Egypt/Paper");

        EgyptSourceDoors = GameObject.Find("EgyptSourceDoors").GetComponent<AudioSource>();
        //-----------------------------------
        Slice1Clone = GameObject.Find("Slice1Clone");
        // Slice1Clone is found first and then hidden, since GameObject.Find cannot locate inactive
        // objects.
        Slice1Clone.SetActive(false);
    }

    // Update is called once per frame
    void Update() {

    }

    void OnTriggerStay2D(Collider2D coll) {
        if (coll.gameObject.name == "Slice1" && !Input.GetMouseButton(0)) {
            EgyptSourceDoors.clip = SliceInput;
            EgyptSourceDoors.Play();
            // Deactivating this object stops further OnTriggerStay2D calls, so the sound plays
            // once.
            gameObject.SetActive(false);
            Slice1Clone.SetActive(true);
        }
    }
}
