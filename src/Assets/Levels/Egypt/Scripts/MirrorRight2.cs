/*
 * Shows MirrorLeft1Light while this mirror's trigger overlaps the object named MirrorLeft1 and
 * hides it when they separate.
 */
using UnityEngine;

public class MirrorRight2 : MonoBehaviour {
	private GameObject MirrorLeft1Light;

	void Start()
	{
		MirrorLeft1Light = GameObject.Find ("MirrorLeft1Light");
		MirrorLeft1Light.SetActive (false);
	}

	void OnTriggerStay2D(Collider2D coll)
	{
		if (coll.gameObject.name == "MirrorLeft1")
		{
			MirrorLeft1Light.SetActive(true);
		}
	}

	void OnTriggerExit2D(Collider2D coll)
	{
		if (coll.gameObject.name == "MirrorLeft1")
		{
			MirrorLeft1Light.SetActive(false);
		}
	}
}
