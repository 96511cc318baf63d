/*
 * Waits four seconds after the scene starts, then loads a Japan level scene chosen by the JL1 to
 * JL10 flags, which Start reads from PlayerPrefs once. When the timer runs out, every flag equal
 * to 1 triggers a LoadScene call, checked from level 1 to level 10 in the same frame. These calls
 * repeat on each frame until the scene changes. If no flag is 1, nothing loads and the scene
 * stays.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CheckLoadJapan : MonoBehaviour {

    int Level1Japan;
    int Level2Japan;
    int Level3Japan;
    int Level4Japan;
    int Level5Japan;
    int Level6Japan;
    int Level7Japan;
    int Level8Japan;
    int Level9Japan;
    int Level10Japan;

    /// <summary>
    /// Seconds left before the load. It counts down by Time.deltaTime, so a lower Time.timeScale
    /// stretches the wait.
    /// </summary>
    float Timer = 4;

	// Use this for initialization
	void Start () {

        // Read only here, so a key written after Start is not seen by Update.
        Level1Japan = PlayerPrefs.GetInt("JL1");
        Level2Japan= PlayerPrefs.GetInt("JL2");
        Level3Japan= PlayerPrefs.GetInt("JL3");
        Level4Japan= PlayerPrefs.GetInt("JL4");
        Level5Japan= PlayerPrefs.GetInt("JL5");
        Level6Japan= PlayerPrefs.GetInt("JL6");
        Level7Japan= PlayerPrefs.GetInt("JL7");
        Level8Japan= PlayerPrefs.GetInt("JL8");
        Level9Japan= PlayerPrefs.GetInt("JL9");
        Level10Japan = PlayerPrefs.GetInt("JL10");

	}
	
	// Update is called once per frame
	void Update () {

        Timer -= Time.deltaTime;
        if(Timer <= 0)
        {


            // The checks are not exclusive. With JL2 and JL5 both at 1, LoadScene is called for
            // JapanLevel2 and then for JapanLevel5 in the same frame.
            if(Level1Japan == 1) //Первый
            {
                SceneManager.LoadScene("JapanLevel1");

            }

            if (Level2Japan == 1) //Второй
            {
                SceneManager.LoadScene("JapanLevel2");

            }

            if (Level3Japan == 1) //Третий
            {
                SceneManager.LoadScene("JapanLevel3");

            }

            if (Level4Japan == 1) //Четвертый
            {
                SceneManager.LoadScene("JapanLevel4");

            }

            if (Level5Japan == 1) //Пятый
            {
                SceneManager.LoadScene("JapanLevel5");

            }

            if (Level6Japan == 1) //Шестой
            {
                SceneManager.LoadScene("JapanLevel6");

            }

            if (Level7Japan == 1) //Седьмой
            {
                SceneManager.LoadScene("JapanLevel7");

            }

            if (Level8Japan == 1) //Восьмой
            {
                SceneManager.LoadScene("JapanLevel8");

            }

            if (Level9Japan == 1) //Девятый
            {
                SceneManager.LoadScene("JapanLevel9");

            }

            if (Level10Japan == 1) //Десятый
            {
                SceneManager.LoadScene("JapanLevel10");

            }

        }



    }
}
