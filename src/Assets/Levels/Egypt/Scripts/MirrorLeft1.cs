/*
 * Shows MirrorRight1Light while this mirror's trigger overlaps the object named MirrorRight1 and
 * hides it when they separate. Start hides the light first.
 */
using UnityEngine;

public class MirrorLeft1 : MonoBehaviour {

	private GameObject MirrorRight1Light;

    void Start()
    {
		MirrorRight1Light = GameObject.Find ("MirrorRight1Light");
		MirrorRight1Light.SetActive (false);
    }

	void OnTriggerStay2D(Collider2D coll)
	{
		if (coll.gameObject.name == "MirrorRight1")
		{
			MirrorRight1Light.SetActive(true);
		}
	}

	void OnTriggerExit2D(Collider2D coll)
	{
		if (coll.gameObject.name == "MirrorRight1")
		{
			MirrorRight1Light.SetActive(false);
		}
	}
}
