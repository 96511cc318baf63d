/*
 * Moves this glass sideways by device tilt and advances an animation while it overlaps an object
 * named VodkaTrigger. Entering plays the Whiski clip only the first time and runs the whisky2
 * animator at half speed. Leaving freezes it at speed 0. Once layer 0 is no longer in the state
 * named wiski, WhiskyItem2 is shown.
 */
using UnityEngine;

public class Glass2Trigger : MonoBehaviour
{

    private AudioSource TexasSource;
    private AudioClip Whiski;
    private bool PlayWhiskiOnce;

    private Animator _animWisky;
    private bool AnimPlay;
    private bool AnimaPause;
    private GameObject WhiskyItem2;

    void Start()
    {
        PlayWhiskiOnce = true;

        TexasSource = GameObject.Find("TexasSource").GetComponent<AudioSource>();
        Whiski = Resources.Load<AudioClip>("Audio/Sound/Texas/Whiski");

        WhiskyItem2 = GameObject.Find("WhiskyItem2");
        WhiskyItem2.SetActive(false);


        _animWisky = GameObject.Find("whisky2").GetComponent<Animator>();

    }

    // Update is called once per frame
    void Update()
    {
        if (AnimPlay)
        {
            _animWisky.speed = 0.5f;
        }
        else
        {
            _animWisky.speed = 0;
        }

        if (!_animWisky.GetCurrentAnimatorStateInfo(0).IsName("wiski"))
        {
            WhiskyItem2.SetActive(true);
        }

        float dirX = Input.acceleration.x;

        // This movement is per frame and not scaled by Time.deltaTime: a tilt of 0.5 on x moves
        // the glass 0.15 local units each frame.
        transform.Translate(dirX * .3f, 0f, 0f);
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {

        if(coll.gameObject.name == "VodkaTrigger")
        {
            if (PlayWhiskiOnce)
            {
                TexasSource.clip = Whiski;
                TexasSource.Play();

                PlayWhiskiOnce = false;
            }
            AnimPlay = true;
        }
    }
    private void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "VodkaTrigger")
        {

            AnimPlay = false;
        }
    }
}
