/*
 * When it touches a collider named BlueVaseTrigger, adds one to VaseCount and hides itself.
 */
using UnityEngine;

public class BlueVaseTrigger : MonoBehaviour {

	void OnTriggerEnter2D (Collider2D coll) {
		if (coll.gameObject.name == "BlueVaseTrigger") {
			GameObject.Find ("Japan6Controll").GetComponent<Japan6Controll> ().VaseCount ++;
			this.gameObject.SetActive (false);
			this.gameObject.transform.position = new Vector2 (-100f, 0f);
		}
	}
}
