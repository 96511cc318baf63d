/*
 * When it touches a collider named Button3Trigger, hides itself offscreen and adds one to
 * ButtonCount on Japan7Controll.
 */
using UnityEngine;

public class Button3Trigger : MonoBehaviour {

	void OnTriggerEnter2D (Collider2D coll) {
		if (coll.gameObject.name == "Button3Trigger") {
			this.gameObject.transform.position = new Vector2 (-100f, 0f);
			this.gameObject.SetActive (false);
			GameObject.Find ("Japan7Controll").GetComponent<Japan7Controll> ().ButtonCount ++;
		}
	}

	/// <summary>
	/// On each physics step spent overlapping DownCollider or UpperCollider, sets y half a unit
	/// above or below its local y.
	/// </summary>
	void OnTriggerStay2D (Collider2D coll) {
		if (coll.gameObject.name == "DownCollider") {
			transform.position = new Vector2 (transform.position.x, transform.localPosition.y + 0.5f);
		}
		if (coll.gameObject.name == "UpperCollider") {
			transform.position = new Vector2 (transform.position.x, transform.localPosition.y - 0.5f);
		}
	}
}
