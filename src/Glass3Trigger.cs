/*
 * Slides this object sideways with the device's tilt and drives the whisky3 animator. The animator
 * runs at half speed only while this object overlaps the one named VodkaTrigger, and is frozen
 * otherwise. The Whiski clip plays on the first overlap alone. Whenever that animator is outside
 * the state named wiski, WhiskyItem3, which Start hides, is shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Glass3Trigger : MonoBehaviour
{
    private AudioSource TexasSource;
    private AudioClip Whiski;

    private bool PlayWhiskiOnce;



    private Animator _animWisky;
    private bool AnimPlay;
    private bool AnimaPause;

    private GameObject WhiskyItem3;

    void Start()
    {
        PlayWhiskiOnce = true;

        TexasSource = GameObject.Find("TexasSource").GetComponent<AudioSource>();
        Whiski = Resources.Load<AudioClip>("Audio/Sound/Texas/Whiski");

        WhiskyItem3 = GameObject.Find("WhiskyItem3");
        WhiskyItem3.SetActive(false);

        _animWisky = GameObject.Find("whisky3").GetComponent<Animator>();
    }

    void Update()
    {
        if(AnimPlay)
        {
            _animWisky.speed = 0.50f;
        }
        else
        {
            _animWisky.speed = 0;
        }

        // This is checked every frame, so the item reappears on the first frame the animator
        // leaves wiski, and only Start ever hides it in this class.
        if(!_animWisky.GetCurrentAnimatorStateInfo(0).IsName("wiski"))
        {
            WhiskyItem3.SetActive(true);
        }

        #region [ Accelerometer ]

        var tilt = Input.acceleration;
        transform.Translate(tilt.x * 0.3f, 0, 0);

        #endregion
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        if(coll.gameObject.name == "VodkaTrigger")
        {
            if(PlayWhiskiOnce)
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
        if(coll.gameObject.name == "VodkaTrigger")
        {
            AnimPlay = false;
        }
    }
}
