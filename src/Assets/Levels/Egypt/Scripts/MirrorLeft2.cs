/*
 * Shows MirrorRight2Light while this mirror's trigger overlaps the object named MirrorRight2 and
 * hides it when they separate. Start hides the light first.
 */
using UnityEngine;

public class MirrorLeft2 : MonoBehaviour {

	private GameObject MirrorRight2Light;

	void Start()
	{
		MirrorRight2Light = GameObject.Find ("MirrorRight2Light");
		MirrorRight2Light.SetActive (false);
	}

	void OnTriggerStay2D(Collider2D coll)
	{
		if (coll.gameObject.name == "MirrorRight2")
		{
			MirrorRight2Light.SetActive(true);
		}
	}

	void OnTriggerExit2D(Collider2D coll)
	{
		if (coll.gameObject.name == "MirrorRight2")
		{
			MirrorRight2Light.SetActive(false);
		}
	}
}
