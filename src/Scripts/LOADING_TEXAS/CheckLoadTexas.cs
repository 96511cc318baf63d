/*
 * Waits about four seconds on a loading screen, then loads the Texas scene whose TX flag in
 * PlayerPrefs is 1. Start caches the ten flags once. Update counts the timer down and, once it has
 * run out, checks the flags every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CheckLoadTexas : MonoBehaviour {
    int Level1Texas;
    int Level2Texas;
    int Level3Texas;
    int Level4Texas;
    int Level5Texas;
    int Level6Texas;
    int Level7Texas;
    int Level8Texas;
    int Level9Texas;
    int Level10Texas;

    /// <summary>
    /// Seconds left before a scene is chosen; each Update subtracts the frame time.
    /// </summary>
    float Timer = 4.0f;


    // Use this for initialization
    void Start () {
        Level1Texas = PlayerPrefs.GetInt("TX1");
        Level2Texas = PlayerPrefs.GetInt("TX2");
        Level3Texas = PlayerPrefs.GetInt("TX3");
        Level4Texas = PlayerPrefs.GetInt("TX4");
        Level5Texas = PlayerPrefs.GetInt("TX5");
        Level6Texas = PlayerPrefs.GetInt("TX6");
        Level7Texas = PlayerPrefs.GetInt("TX7");
        Level8Texas = PlayerPrefs.GetInt("TX8");
        Level9Texas = PlayerPrefs.GetInt("TX9");
        Level10Texas = PlayerPrefs.GetInt("TX10");
    }
	
	// Update is called once per frame
	void Update () {
        Timer -= Time.deltaTime;

        // The timer is never reset, so after it reaches zero this check runs every frame. If no
        // flag is 1 (missing keys read as 0), no scene is loaded and the screen stays.
        if(Timer <= 0)
        {
            if (Level1Texas == 1) {
                SceneManager.LoadScene("TexasScene1");
            }
            if (Level2Texas == 1) {
                SceneManager.LoadScene("TexasScene2");
            }
            if (Level3Texas == 1) {
                SceneManager.LoadScene("TexasScene3");
            }
            if (Level4Texas == 1) {
                SceneManager.LoadScene("TexasScene4");
            }
            if (Level5Texas == 1) {
                SceneManager.LoadScene("TexasScene5");
            }
            if (Level6Texas == 1) {
                SceneManager.LoadScene("TexasScene6");
            }
            if (Level7Texas == 1) {
                SceneManager.LoadScene("TexasScene7");
            }
            if (Level8Texas == 1) {
                SceneManager.LoadScene("TexasScene8");
            }
            if (Level9Texas == 1) {
                SceneManager.LoadScene("TexasScene9");
            }
            if (Level10Texas == 1) {
                SceneManager.LoadScene("TexasScene10");
            }
        }
        
	}
}
