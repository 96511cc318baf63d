/*
 * Snaps Slice4Item into place: released over the object named Slice4, it plays a paper sound,
 * hides itself and shows Slice4Clone.
 */
using UnityEngine;

public class MapSlice4 : MonoBehaviour {

	GameObject Slice4Clone;
	AudioClip Paper;
	AudioSource IndiaMainSource;

	void Start () 
	{
		Paper = Resources.Load<AudioClip> ("Audio/Sound/Egypt/Paper");
		IndiaMainSource = GameObject.Find ("IndiaMainSource").GetComponent<AudioSource> ();
		Slice4Clone = GameObject.Find ("Slice4Clone"); Slice4Clone.SetActive (false);
	}

	void Update () 
	{

	}

	void OnTriggerStay2D(Collider2D coll)
	{
		// While the left button is held nothing happens, so a drag that crosses Slice4 leaves the
		// item movable.
		if (coll.gameObject.name == "Slice4" && this.gameObject.name == "Slice4Item" && !Input.GetMouseButton (0)) 
		{
			IndiaMainSource.clip = Paper;
			IndiaMainSource.Play ();
			this.gameObject.SetActive (false);
			Slice4Clone.SetActive (true);
		}
	}
}
