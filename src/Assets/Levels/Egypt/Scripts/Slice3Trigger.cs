/*
 * Places a map piece. If a collider named Slice3 stays over this object once the mouse button is
 * released, it plays a paper sound, turns its own object off and shows Slice3Clone. Checking for
 * the button being up keeps a piece still held by the mouse from counting yet.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Slice3Trigger : MonoBehaviour {
    private GameObject Slice3Clone;
    //-----=_Sounds_=---------------
    private AudioClip SliceInput;
    private AudioSource EgyptSourceDoors;
    //-----------------------------
    // Use this for initialization
    void Start() {
        //-------------=_Sound_=--------------

        SliceInput = Resources.Load<AudioClip>("Audio/Sound/Egypt/Paper");

        EgyptSourceDoors = GameObject.Find("EgyptSourceDoors").GetComponent<AudioSource>();
        //-----------------------------------
        Slice3Clone = GameObject.Find("Slice3Clone");
        // Slice3Clone is hidden only after Find has located it, because Find skips inactive
        // objects.
        Slice3Clone.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {

	}
    void OnTriggerStay2D(Collider2D coll) {
        if (coll.gameObject.name == "Slice3" && !Input.GetMouseButton(0)) {
            EgyptSourceDoors.clip = SliceInput;
            EgyptSourceDoors.Play();
            // Once this object is inactive, no more trigger callbacks arrive, so the sound and
            // swap run once.
            gameObject.SetActive(false);
            Slice3Clone.SetActive(true);
        }
    }
}
