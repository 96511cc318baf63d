/*
 * Snaps Slice3Item into place: released over the object named Slice3, it plays a paper sound,
 * deactivates itself and activates Slice3Clone.
 */
using UnityEngine;

public class MapSlice3 : MonoBehaviour {

	GameObject Slice3Clone;
	AudioClip Paper;
	AudioSource IndiaMainSource;

	void Start () 
	{
		Paper = Resources.Load<AudioClip> ("Audio/Sound/Egypt/Paper");
		IndiaMainSource = GameObject.Find ("IndiaMainSource").GetComponent<AudioSource> ();
		Slice3Clone = GameObject.Find ("Slice3Clone"); Slice3Clone.SetActive (false);
	}

	void Update () 
	{

	}

	void OnTriggerStay2D(Collider2D coll)
	{
		// The name check means this acts only when the script sits on Slice3Item.
		if (coll.gameObject.name == "Slice3" && this.gameObject.name == "Slice3Item" && !Input.GetMouseButton (0)) 
		{
			IndiaMainSource.clip = Paper;
			IndiaMainSource.Play ();
			this.gameObject.SetActive (false);
			Slice3Clone.SetActive (true);
		}
	}
}
