/*
 * Mirrors GreenBall for the red ball. Overlapping a slot trigger named Inventory1 to Inventory4
 * calls RedPlaceN on the India2Controll object and marks that slot used there, and leaving the
 * trigger marks it free again. The used flags live on the controller and are shared with
 * GreenBall, so each ball sees slots taken by the other.
 */
using UnityEngine;

public class RedBall : MonoBehaviour {

	bool Invenory1Use;
	bool Invenory2Use;
	bool Invenory3Use;
	bool Invenory4Use;

	void OnTriggerStay2D(Collider2D coll)
	{
		// The checks below read local copies made here, while the writes go straight to the
		// controller's flags.
		CheckUse ();
		if (coll.gameObject.name == "Inventory1" && !Invenory1Use) 
		{
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().RedPlace1 ();
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory1Use = true;
		}
		if (coll.gameObject.name == "Inventory2" && !Invenory2Use) 
		{
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().RedPlace2 ();
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory2Use = true;
		}
		if (coll.gameObject.name == "Inventory3" && !Invenory3Use) 
		{
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().RedPlace3 ();
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory3Use = true;
		}
		if (coll.gameObject.name == "Inventory4" && !Invenory4Use) 
		{
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().RedPlace4 ();
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory4Use = true;
		}
	}

	/// <summary>
	/// Freeing the slot on exit lets either ball claim it again later.
	/// </summary>
	void OnTriggerExit2D(Collider2D coll)
	{
		CheckUse ();
		if (coll.gameObject.name == "Inventory1") 
		{
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory1Use = false;
		}
		if (coll.gameObject.name == "Inventory2") 
		{
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory2Use = false;
		}
		if (coll.gameObject.name == "Inventory3") 
		{
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory3Use = false;
		}
		if (coll.gameObject.name == "Inventory4") 
		{
			GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory4Use = false;
		}
	}

	void CheckUse()
	{
		Invenory1Use = GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory1Use;
		Invenory2Use = GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory2Use;
		Invenory3Use = GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory3Use;
		Invenory4Use = GameObject.Find ("India2Controll").GetComponent<India2Controll> ().Invenory4Use;
	}
}
