/*
 * While the object carrying it overlaps WaterTrigger or VaseTrigger, each physics step advances
 * the India9 chain: WaterTrigger sets WaterInLiika only after WaterOn, and VaseTrigger calls
 * ActiveFlower only after WaterInLiika.
 */
using UnityEngine;

public class LiikaTrigger : MonoBehaviour {

	private bool WaterOn1;
	private bool WaterInLiika1;

	void Start () {
	
	}

	void OnTriggerStay2D(Collider2D coll)
	{
		WaterOn1 = GameObject.Find ("India9Controll").GetComponent<India9Controll> ().WaterOn;
		WaterInLiika1 = GameObject.Find ("India9Controll").GetComponent<India9Controll> ().WaterInLiika;

		if(coll.gameObject.name == "WaterTrigger"&&WaterOn1 == true)
		{
			GameObject.Find ("India9Controll").GetComponent<India9Controll>().ActiveWaterInLiika();
		}
		if(coll.gameObject.name == "VaseTrigger"&&WaterInLiika1 == true)
		{
			GameObject.Find ("India9Controll").GetComponent<India9Controll>().ActiveFlower();
		}
	}
}
