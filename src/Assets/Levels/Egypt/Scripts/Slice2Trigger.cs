/*
 * Places a map piece. When a collider named Slice2 rests on this object with the mouse button up,
 * it plays a paper sound, switches its own object off and reveals Slice2Clone. The button check
 * makes a piece that is merely dragged over the spot not count until it is let go.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Slice2Trigger : MonoBehaviour {
    private GameObject Slice2Clone;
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
        Slice2Clone = GameObject.Find("Slice2Clone");
        // Slice2Clone must be active at load so Find can locate it; it is hidden straight after.
        Slice2Clone.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {

	}
    void OnTriggerStay2D(Collider2D coll) {
        if (coll.gameObject.name == "Slice2" && !Input.GetMouseButton(0)) {
            EgyptSourceDoors.clip = SliceInput;
            EgyptSourceDoors.Play();
            // Turning this object off ends its trigger callbacks, so the placement happens once.
            gameObject.SetActive(false);
            Slice2Clone.SetActive(true);
        }
    }
}
