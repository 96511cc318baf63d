/*
 * On touching FloorTrigger, it shows the Italy1 Key and, one second later, moves this object to x
 * -100.
 */
using UnityEngine;

public class VasonTrigger : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D coll)
	{
		if(coll.gameObject.name == "FloorTrigger")
		{
			GameObject.Find ("Italy1Controll").GetComponent<Italy1Controll>().KeyActive = true;
			Invoke("OffVase", 1);
		}
	}

	void OffVase()
	{
		gameObject.transform.position = new Vector2(-100, 0);
	}
}
