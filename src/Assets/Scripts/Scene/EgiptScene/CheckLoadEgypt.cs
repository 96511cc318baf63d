/*
 * Waits four seconds after the scene starts, then loads whichever Egypt level scene is flagged in
 * PlayerPrefs. Start caches the EL1 to EL10 flags once. The Egypt level-select handlers set one of
 * these to 1 just before loading the EgyptLoading scene. Update counts down the delay and then
 * picks the scene from the cached values.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CheckLoadEgypt : MonoBehaviour {

    int Level1Egypt;
    int Level2Egypt;
    int Level3Egypt;
    int Level4Egypt;
    int Level5Egypt;
    int Level6Egypt;
    int Level7Egypt;
    int Level8Egypt;
    int Level9Egypt;
    int Level10Egypt;

    /// <summary>
    /// Seconds left before a level scene is loaded. It is counted down with scaled time, so it does
    /// not advance while Time.timeScale is 0.
    /// </summary>
    float Timer = 4;

	// Use this for initialization
	void Start () {

        // Flags are read only once, here. A missing key yields 0, so only a level whose flag was
        // set to 1 qualifies.
        Level1Egypt = PlayerPrefs.GetInt("EL1");
        Level2Egypt= PlayerPrefs.GetInt("EL2");
        Level3Egypt= PlayerPrefs.GetInt("EL3");
        Level4Egypt= PlayerPrefs.GetInt("EL4");
        Level5Egypt= PlayerPrefs.GetInt("EL5");
        Level6Egypt= PlayerPrefs.GetInt("EL6");
        Level7Egypt= PlayerPrefs.GetInt("EL7");
        Level8Egypt= PlayerPrefs.GetInt("EL8");
        Level9Egypt= PlayerPrefs.GetInt("EL9");
        Level10Egypt = PlayerPrefs.GetInt("EL10");

	}
	
	// Update is called once per frame
	void Update () {

        Timer -= Time.deltaTime;
        if(Timer <= 0)
        {


            // The level select deletes every EL key on start and then sets just one, so normally
            // only one of the checks below matches.
            if(Level1Egypt == 1) //Первый
            {
                SceneManager.LoadScene("Egypt1");

            }

            if (Level2Egypt == 1) //Второй
            {
                SceneManager.LoadScene("Egypt2");

            }

            if (Level3Egypt == 1) //Третий
            {
                SceneManager.LoadScene("Egypt3");

            }

            if (Level4Egypt == 1) //Четвертый
            {
                SceneManager.LoadScene("Egypt4");

            }

            if (Level5Egypt == 1) //Пятый
            {
                SceneManager.LoadScene("Egypt5");

            }

            if (Level6Egypt == 1) //Шестой
            {
                SceneManager.LoadScene("Egypt6");

            }

            if (Level7Egypt == 1) //Седьмой
            {
                SceneManager.LoadScene("Egypt7");

            }

            if (Level8Egypt == 1) //Восьмой
            {
                SceneManager.LoadScene("Egypt8");

            }

            if (Level9Egypt == 1) //Девятый
            {
                SceneManager.LoadScene("Egypt9");

            }

            if (Level10Egypt == 1) //Десятый
            {
                SceneManager.LoadScene("Egypt10");

            }

        }



    }
}
