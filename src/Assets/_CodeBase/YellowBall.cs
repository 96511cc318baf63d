using UnityEngine;

/// <summary>
/// Snaps the yellow ball into the slot it overlaps and marks that slot as used in India2Controll.
/// </summary>
public class YellowBall : MonoBehaviour {

	private bool Invenory1Use;
	private bool Invenory2Use;
	private bool Invenory3Use;
	private bool Invenory4Use;

	/// <summary>
	/// This runs every physics step during an overlap. CheckUse first pulls the controller's flags,
	/// so a slot already marked is not taken again.
	/// </summary>
	private void OnTriggerStay2D(Collider2D coll) {
		CheckUse ();

		if (coll.gameObject.name == "Inventory1" && !Invenory1Use) {
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().YellowPlace1 ();
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory1Use = true;
		}
		if (coll.gameObject.name == "Inventory2" && !Invenory2Use) {
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().YellowPlace2 ();
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory2Use = true;
		}
		if (coll.gameObject.name == "Inventory3" && !Invenory3Use) {
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().YellowPlace3 ();
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory3Use = true;
		}
		if (coll.gameObject.name == "Inventory4" && !Invenory4Use) {
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().YellowPlace4 ();
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory4Use = true;
		}
	}

	/// <summary>
	/// Leaving a slot frees it, whichever ball marked it.
	/// </summary>
	private void OnTriggerExit2D(Collider2D coll) {
		CheckUse ();

		if (coll.gameObject.name == "Inventory1") {
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory1Use = false;
		}
		if (coll.gameObject.name == "Inventory2") {
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory2Use = false;
		}
		if (coll.gameObject.name == "Inventory3") {
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory3Use = false;
		}
		if (coll.gameObject.name == "Inventory4") {
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory4Use = false;
		}
	}

	/// <summary>
	/// The local copies are refreshed on every call. The controller's flags are the only source of
	/// truth.
	/// </summary>
	private void CheckUse () {
		Invenory1Use = GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory1Use;
		Invenory2Use = GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory2Use;
		Invenory3Use = GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory3Use;
		Invenory4Use = GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory4Use;
	}
}
