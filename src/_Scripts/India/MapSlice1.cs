/*
 * Snaps Slice1Item into place: dropped on the object named Slice1, it plays a paper sound, hides
 * itself and reveals Slice1Clone.
 */
using UnityEngine;

public class MapSlice1 : MonoBehaviour {

	GameObject Slice1Clone;
	AudioClip Paper;
	AudioSource IndiaMainSource;

	void Start () 
	{
		Paper = Resources.Load<AudioClip> ("Audio/Sound/Egypt/Paper");
		IndiaMainSource = GameObject.Find ("IndiaMainSource").GetComponent<AudioSource> ();
		Slice1Clone = GameObject.Find ("Slice1Clone"); Slice1Clone.SetActive (false);
	}
	
	void Update () 
	{
		
	}

	void OnTriggerStay2D(Collider2D coll)
	{
		// Requiring the button to be up means only a release over the target counts, not passing
		// over it mid-drag.
		if (coll.gameObject.name == "Slice1" && this.gameObject.name == "Slice1Item" && !Input.GetMouseButton (0)) 
		{
			IndiaMainSource.clip = Paper;
			IndiaMainSource.Play ();
			this.gameObject.SetActive (false);
			Slice1Clone.SetActive (true);
		}
	}
}
