/*
 * Moves the object down 4 units per second. On touching SheriffTrigger it clears _picksheriff and
 * deactivates, which lets Texas6Controll's pool respawn it.
 */
using UnityEngine;

public class SheriffMove : MonoBehaviour
{
    private void Update()
    {
        gameObject.transform.Translate(Vector3.down * 4 * Time.deltaTime);
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        if(coll.gameObject.name == "SheriffTrigger")
        {
            gameObject.GetComponent<Animator>().SetBool("_picksheriff", false);
            gameObject.SetActive(false);
        }
    }
}
