/*
 * Snaps Slice2Item into place: released over the object named Slice2, it plays a paper sound,
 * hides itself and shows Slice2Clone.
 */
using UnityEngine;

public class MapSlice2 : MonoBehaviour {

	GameObject Slice2Clone;
	AudioClip Paper;
	AudioSource IndiaMainSource;

	void Start () 
	{
		Paper = Resources.Load<AudioClip> ("Audio/Sound/Egypt/Paper");
		IndiaMainSource = GameObject.Find ("IndiaMainSource").GetComponent<AudioSource> ();
		// Slice2Clone must be active at scene load, since GameObject.Find only finds active
		// objects.
		Slice2Clone = GameObject.Find ("Slice2Clone"); Slice2Clone.SetActive (false);
	}

	void Update () 
	{

	}

	void OnTriggerStay2D(Collider2D coll)
	{
		if (coll.gameObject.name == "Slice2" && this.gameObject.name == "Slice2Item" && !Input.GetMouseButton (0)) 
		{
			IndiaMainSource.clip = Paper;
			IndiaMainSource.Play ();
			this.gameObject.SetActive (false);
			Slice2Clone.SetActive (true);
		}
	}
}
