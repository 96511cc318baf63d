/*
 * Entering a collider named Reset sets Italy10Controll's touch count to zero, so the twenty-touch
 * goal starts over.
 */
using UnityEngine;

public class BallTriggerReset : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D coll)
	{
		if(coll.gameObject.name == "Reset")
		{
			GameObject.Find ("Italy10Controll").GetComponent<Italy10Controll>().TouchCountBall = 0;
		}
	}



}
