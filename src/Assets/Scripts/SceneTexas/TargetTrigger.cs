/*
 * Reacts to 2D trigger contacts on this object. Boxes that touch it are hidden, and the third box
 * also reveals the trap. Contact with LeftSide or RightSide pushes the Cowboy away and drives its
 * side animations. Objects are cached by name in Awake and Start, and the trigger callbacks only
 * use those references.
 */
using UnityEngine;

public class TargetTrigger : MonoBehaviour
{
    private GameObject Cowboy;
    private Animator _animCowboy;

    private GameObject Box1;
    private GameObject Box2;
    private GameObject Box3;

    private GameObject Trap;

    private void Awake()
    {
        // GameObject.Find returns only active objects, so the trap is looked up before it is
        // switched off; after this it can be reached only through this field.
        Trap = GameObject.Find("trap");
        Trap.SetActive(false);
    }

    void Start()
    {
      Cowboy = GameObject.Find("Cowboy");
      _animCowboy = GameObject.Find ("Cowboy").GetComponent<Animator> ();
      Box1 = GameObject.Find("Box1");
      Box2 = GameObject.Find("Box2");
      Box3 = GameObject.Find("Box3");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Box1")
        {
            Box1.SetActive(false);
        }
        if (coll.gameObject.name == "Box2")
        {
            Box2.SetActive(false);
        }
        if (coll.gameObject.name == "Box3")
        {
            Box3.SetActive(false);
            Trap.SetActive(true);
        }

        if (coll.gameObject.name == "LeftSide")
        {
            // Entering LeftSide nudges the cowboy 0.1 units along its local right, e.g. x 2.0 to
            // 2.1; the flag set next is cleared by OnTriggerExit2D.
            Cowboy.transform.Translate(Vector3.right * 0.1f);
            _animCowboy.SetBool("_animLeft", true);
        }
        if (coll.gameObject.name == "RightSide")
        {
            Cowboy.transform.Translate(Vector3.left * 0.1f);
            _animCowboy.SetBool("_animRight", true);
        }
    }

    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "LeftSide")
        {
            _animCowboy.SetBool("_animLeft", false);
        }
        if (coll.gameObject.name == "RightSide")
        {
            _animCowboy.SetBool("_animRight", false);
        }
    }
}
