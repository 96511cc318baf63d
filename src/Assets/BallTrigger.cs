/*
 * Fills a progress indicator while this object touches the object named RedButton in 2D physics.
 * Each physics step of contact raises a counter, and Update lights segments I1 to I8 as the
 * counter passes thresholds. Past 400 it plays the finish sound once and sets OpenDoors on the
 * Italy2Controll object so that its doors respond to clicks. Half a second later it hides itself,
 * the indicator and the button.
 */
using UnityEngine;

public class BallTrigger : MonoBehaviour
{
    GameObject Indicator;
    GameObject I1, I2, I3, I4, I5, I6, I7, I8;
    /// <summary>
    /// Counts trigger-stay callbacks with RedButton. It is never reset, so contact time adds up
    /// across separate touches.
    /// </summary>
    int StayCount;
    GameObject RedButton;
    AudioSource ItalySource;
    AudioClip LevelFinish;
    bool PlayLevelFinishOnce;

    void Start()
    {
        PlayLevelFinishOnce = true;
        ItalySource = GameObject.Find("ItalySource").GetComponent<AudioSource>();
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");

        RedButton = GameObject.Find("RedButton");
        Indicator = GameObject.Find("Indicator");
        I1 = GameObject.Find("I1");
        I2 = GameObject.Find("I2");
        I3 = GameObject.Find("I3");
        I4 = GameObject.Find("I4");
        I5 = GameObject.Find("I5");
        I6 = GameObject.Find("I6");
        I7 = GameObject.Find("I7");
        I8 = GameObject.Find("I8");

        // All eight segments start hidden, so only the segments the counter has reached appear.
        I1.SetActive(false);
        I2.SetActive(false);
        I3.SetActive(false);
        I4.SetActive(false);
        I5.SetActive(false);
        I6.SetActive(false);
        I7.SetActive(false);
        I8.SetActive(false);
    }

    void Update()
    {
        // Segments are only ever switched on, never off. The tests are strict, so at exactly 50
        // nothing new lights. Between 200 and 250 no segment changes.
        if (StayCount > 1 && StayCount < 50)
        {
            I1.SetActive(true);
        }
        if (StayCount > 50 && StayCount < 100)
        {
            I2.SetActive(true);
        }
        if (StayCount > 100 && StayCount < 150)
        {
            I3.SetActive(true);
        }
        if (StayCount > 150 && StayCount < 200)
        {
            I4.SetActive(true);
        }
        if (StayCount > 250 && StayCount < 300)
        {
            I5.SetActive(true);
        }
        if (StayCount > 300 && StayCount < 350)
        {
            I6.SetActive(true);
        }
        if (StayCount > 350 && StayCount < 400)
        {
            I7.SetActive(true);
        }
        // The flag stops the finish sequence from replaying on every frame while the count stays
        // in this range.
        if (StayCount > 400 && StayCount < 450 && PlayLevelFinishOnce)
        {
            PlayLevelFinishOnce = false;
            ItalySource.clip = LevelFinish;
            ItalySource.Play();
            I8.SetActive(true);
            GameObject.Find("Italy2Controll").GetComponent<Italy2Controll>().OpenDoors = true;
            // Invoke looks the method up by name, so renaming OffItems would stop this call from
            // running.
            Invoke("OffItems",0.5f);
        }
    }
    private void OnTriggerStay2D(Collider2D coll)
    {
        // Only contact with an object named exactly RedButton counts.
        if (coll.gameObject.name == "RedButton")
        {
            StayCount++;
        }
    }
    private void OffItems()
    {
        gameObject.SetActive(false);
        Indicator.SetActive(false);
        RedButton.SetActive(false);
    }
}
