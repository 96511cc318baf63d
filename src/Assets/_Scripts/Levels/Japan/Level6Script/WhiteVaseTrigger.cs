/*
 * When it touches a collider named WhiteVaseTrigger, hides itself and adds one to VaseCount.
 */
using UnityEngine;

public class WhiteVaseTrigger : MonoBehaviour {

	void OnTriggerEnter2D (Collider2D coll) {
		if (coll.gameObject.name == "WhiteVaseTrigger") {
			this.gameObject.SetActive (false);
			this.gameObject.transform.position = new Vector2 (-100f, 0f);
			GameObject.Find ("Japan6Controll").GetComponent<Japan6Controll> ().VaseCount ++;

		}
	}
}
