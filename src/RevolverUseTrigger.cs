/*
 * On entering the object named CowboyTrigger while Texas7Controll reports InputCanUse, plays the
 * revolver shot on TexasSource and schedules OffCowboys, which hides Cowboys and shows Money a
 * second later.
 */
using UnityEngine;

public class RevolverUseTrigger : MonoBehaviour
{
    public bool CanUse;

    private GameObject Cowboys;
    private GameObject Money;

    private AudioSource TexasSource;
    private AudioClip RevolverShoot;


    private void Awake()
    {
        Money = GameObject.Find("Money");
        Cowboys = GameObject.Find("Cowboys");
    }

    private void Start()
    {
        TexasSource = GameObject.Find("TexasSource").GetComponent<AudioSource>();
        RevolverShoot = Resources.Load<AudioClip>("Audio/Sound/Texas/RevolverShoot");
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        // CanUse is re-read from Texas7Controll on every entry, so the false set below lasts only
        // until the next trigger.
        CanUse = GameObject.Find("Texas7Controll").GetComponent<Texas7Controll>().InputCanUse;

        if (coll.gameObject.name == "CowboyTrigger" && CanUse == true)
        {
            CanUse = false;

            TexasSource.clip = RevolverShoot;
            TexasSource.Play();

            Invoke("OffCowboys", 1);
        }
    }

    private void OffCowboys()
    {
        Cowboys.SetActive(false);
        Money.SetActive(true);
    }
}
