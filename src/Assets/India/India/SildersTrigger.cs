/*
 * Starts the India9 water step: for as long as the object carrying it overlaps WaterTrigger, each
 * physics step plays the coin clip, restarts the looping fountain sound and calls ActiveWater on
 * the India9Controll object.
 */
using UnityEngine;

public class SildersTrigger : MonoBehaviour {

	private AudioSource IndiaMainSource;
	private AudioClip CointInFountan;

	private AudioClip FountanClip;
	private AudioSource FountanSound;

	void Start () {

		CointInFountan = Resources.Load<AudioClip>("Audio/Sound/India/CoinInTheFountan");
		IndiaMainSource = GameObject.Find ("IndiaMainSource").GetComponent<AudioSource>();

		FountanClip = Resources.Load<AudioClip>("Audio/Sound/India/FountanSound");
		FountanSound = GameObject.Find ("FountanSound").GetComponent<AudioSource>();

	}

	void OnTriggerStay2D(Collider2D coll)
	{
		if(coll.gameObject.name == "WaterTrigger")
		{	
			IndiaMainSource.clip = CointInFountan;
			IndiaMainSource.Play();

			FountanSound.clip = FountanClip;
			FountanSound.loop = true;
			FountanSound.Play();

			GameObject.Find ("India9Controll").GetComponent<India9Controll>().ActiveWater();
		}
	}
}
