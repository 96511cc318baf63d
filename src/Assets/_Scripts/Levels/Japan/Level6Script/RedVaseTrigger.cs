/*
 * When it touches a collider named RedVaseTrigger, adds one to VaseCount and hides itself.
 */
using UnityEngine;

public class RedVaseTrigger : MonoBehaviour {

	void OnTriggerEnter2D (Collider2D coll) {
		if (coll.gameObject.name == "RedVaseTrigger") {
			GameObject.Find ("Japan6Controll").GetComponent<Japan6Controll> ().VaseCount ++;
			this.gameObject.SetActive (false);
			this.gameObject.transform.position = new Vector2 (-100f, 0f);
		}
	}
}
