using UnityEngine;

/// <summary>
/// Finishes the zodiac level when the red ball enters an object named exactly "SiggitariusTrigger",
/// spelling included.
/// </summary>
public class RedBallTrigger : MonoBehaviour {

	private GameObject Sagittarius;
	private GameObject ZodiacSmall;
	private GameObject ZodiacBig;

	private AudioClip LevelFinish;
	private AudioSource IndiaMainSource;

	private void Start () {
		LevelFinish = Resources.Load <AudioClip> ("Audio/Sound/Egypt/LevelFinish");
		IndiaMainSource = GameObject.Find ("IndiaMainSource").GetComponent<AudioSource> ();

		Sagittarius = GameObject.Find ("Sagittarius");
		ZodiacSmall = GameObject.Find ("ZodiacSmall");
		ZodiacBig = GameObject.Find ("ZodiacBig");
	}

	private void OnTriggerEnter2D(Collider2D coll) {
		if (coll.gameObject.name == "SiggitariusTrigger") {
			IndiaMainSource.clip = LevelFinish;
			IndiaMainSource.Play ();

			// The controller is found by object name on every hit, so an object named
			// India3Controll with that component must exist.
			GameObject.Find ("India3Controll").GetComponent<India3Controll> ().OpenDoors = true;
			// These are moved to x = -100 instead of being deactivated.
			ZodiacSmall.transform.position = new Vector2 (-100, 0);
			Sagittarius.transform.position = new Vector2 (-100, 0);
			ZodiacBig.SetActive (false);
		}			
	}
}
