/*
 * On touching Cowboy, sets SiggaretInputed on MatchesItem's trigger script, then moves itself to
 * (-100, 0) and deactivates.
 */
using UnityEngine;

public class SiggaretItemTrigger : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D coll)
    {
        if(coll.gameObject.name == "Cowboy")
        {
            GameObject.Find("MatchesItem").GetComponent<MatchesItemTrigger>().SiggaretInputed = true;
            gameObject.transform.position = new Vector2(-100, 0);
            gameObject.SetActive(false);
        }
    }
}
