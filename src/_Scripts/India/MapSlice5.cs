/*
 * Snaps Slice5Item into place: released over the object named Slice5, it plays a paper sound,
 * hides itself and shows Slice5Clone.
 */
using UnityEngine;

public class MapSlice5 : MonoBehaviour {

	GameObject Slice5Clone;
	AudioClip Paper;
	AudioSource IndiaMainSource;

	void Start () 
	{
		Paper = Resources.Load<AudioClip> ("Audio/Sound/Egypt/Paper");
		IndiaMainSource = GameObject.Find ("IndiaMainSource").GetComponent<AudioSource> ();
		// Found first and hidden after, because GameObject.Find returns only active objects.
		Slice5Clone = GameObject.Find ("Slice5Clone"); Slice5Clone.SetActive (false);
	}

	void Update () 
	{

	}

	void OnTriggerStay2D(Collider2D coll)
	{
		if (coll.gameObject.name == "Slice5" && this.gameObject.name == "Slice5Item" && !Input.GetMouseButton (0)) 
		{
			IndiaMainSource.clip = Paper;
			IndiaMainSource.Play ();
			this.gameObject.SetActive (false);
			Slice5Clone.SetActive (true);
		}
	}
}
