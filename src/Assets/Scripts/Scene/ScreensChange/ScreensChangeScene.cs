using UnityEngine;

public class ScreensChangeScene : MonoBehaviour {

    bool change;

	// Use this for initialization
	void Start () {

        change = true;

	}
	
	// Update is called once per frame
	void Update () {

        if(change == true)
        {

            // Moves 7 units per second along the object's local left; change never becomes false
            // here, so it never stops.
            gameObject.transform.Translate(Vector3.left * 7 * Time.deltaTime);

        }


	}
}
