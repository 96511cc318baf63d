/*
 * Places a map piece. While a collider named Slice4 overlaps this object and no mouse button is
 * held, it plays a paper sound, deactivates itself and shows Slice4Clone. Testing that the button
 * is up ensures a piece counts only after it is dropped, not during the drag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Slice4Trigger : MonoBehaviour {
    private GameObject Slice4Clone;
    //-----=_Sounds_=---------------
    private AudioClip SliceInput;
    private AudioSource EgyptSourceDoors;
    //-----------------------------
    void Start() {
        //-------------=_Sound_=--------------

        SliceInput = Resources.Load<AudioClip>("Audio/Sound/Egypt/Paper");

        EgyptSourceDoors = GameObject.Find("EgyptSourceDoors").GetComponent<AudioSource>();
        //-----------------------------------
        Slice4Clone = GameObject.Find("Slice4Clone");
        // Slice4Clone is found while still active, then hidden until the piece is placed.
        Slice4Clone.SetActive(false);
    }

    // Update is called once per frame
    void Update() {

    }
    void OnTriggerStay2D(Collider2D coll) {
        if (coll.gameObject.name == "Slice4" && !Input.GetMouseButton(0)) {
            EgyptSourceDoors.clip = SliceInput;
            EgyptSourceDoors.Play();
            // Deactivating here stops repeat OnTriggerStay2D calls, so placement happens a single
            // time.
            gameObject.SetActive(false);
            Slice4Clone.SetActive(true);
        }
    }
}
