/*
 * Finishes the Italy1 lock step: when the object carrying it enters Lock, it plays the finish
 * clip, sets Italy1Controll.OpenDoors, then hides Lock and itself.
 */
using UnityEngine;

public class KeyItemTrigger : MonoBehaviour {


	private GameObject Lock;

	private AudioClip LevelFinish;
	private AudioSource ItalySource;

	void Start () {
	
		ItalySource = GameObject.Find("ItalySource").GetComponent<AudioSource>();
		LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
		Lock = GameObject.Find ("Lock");
	}

	void OnTriggerEnter2D(Collider2D coll)
	{
		if(coll.gameObject.name == "Lock")
		{
			ItalySource.clip = LevelFinish;
			ItalySource.Play();
			GameObject.Find ("Italy1Controll").GetComponent<Italy1Controll>().OpenDoors = true;
			Lock.SetActive(false);
			gameObject.SetActive(false);
		}
	}

}
