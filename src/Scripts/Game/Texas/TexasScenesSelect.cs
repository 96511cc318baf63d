/*
 * Runs the Texas level-select screen and hands the chosen level to a shared TexasLoading scene.
 * Start first deletes the TX1 to TX10 keys, then caches the envelope sprites, the India10 and
 * Texas1 to Texas10 progress flags, and the ten buttons found by name. Update repaints the buttons
 * each frame from the cached flags. Each InputeLevel method, when the level before it is done,
 * writes 1 to its own TX key and loads TexasLoading, so the level number travels through
 * PlayerPrefs rather than through the scene name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TexasScenesSelect : MonoBehaviour {

    int India10;
    int Texas1;
    int Texas2;
    int Texas3;
    int Texas4;
    int Texas5;
    int Texas6;
    int Texas7;
    int Texas8;
    int Texas9;
    int Texas10;


    Button Level1;
    Button Level2;
    Button Level3;
    Button Level4;
    Button Level5;
    Button Level6;
    Button Level7;
    Button Level8;
    Button Level9;
    Button Level10;

    Sprite EnvelopClose;
    Sprite EnvelopComplete;
    Sprite EnvelopOpen;

    void Start () {
        // Clears choices written on an earlier visit, so a TX key set then is not still 1 beside
        // the one this visit writes.
        PlayerPrefs.DeleteKey("TX1");
        PlayerPrefs.DeleteKey("TX2");
        PlayerPrefs.DeleteKey("TX3");
        PlayerPrefs.DeleteKey("TX4");
        PlayerPrefs.DeleteKey("TX5");
        PlayerPrefs.DeleteKey("TX6");
        PlayerPrefs.DeleteKey("TX7");
        PlayerPrefs.DeleteKey("TX8");
        PlayerPrefs.DeleteKey("TX9");
        PlayerPrefs.DeleteKey("TX10");
        EnvelopClose = Resources.Load<Sprite>("MenuFolder/SceneLevels/EnvelopClose");
        EnvelopComplete = Resources.Load<Sprite>("MenuFolder/SceneLevels/EnvelopComplete");
        EnvelopOpen = Resources.Load<Sprite>("MenuFolder/SceneLevels/EnvelopOpen");

        // India10 is the gate for Texas level 1. Only a value of exactly 1 counts, and a missing
        // key reads as 0.
        India10 = PlayerPrefs.GetInt("India10");
        Texas1 = PlayerPrefs.GetInt("Texas1");
        Texas2 = PlayerPrefs.GetInt("Texas2");
        Texas3 = PlayerPrefs.GetInt("Texas3");
        Texas4 = PlayerPrefs.GetInt("Texas4");
        Texas5 = PlayerPrefs.GetInt("Texas5");
        Texas6 = PlayerPrefs.GetInt("Texas6");
        Texas7 = PlayerPrefs.GetInt("Texas7");
        Texas8 = PlayerPrefs.GetInt("Texas8");
        Texas9 = PlayerPrefs.GetInt("Texas9");
        Texas10 = PlayerPrefs.GetInt("Texas10");

        // Requires active objects named Level1 to Level10 that carry a Button. Otherwise
        // GameObject.Find gives null and the GetComponent call then throws.
        Level1 = GameObject.Find("Level1").GetComponent<Button>();
        Level2 = GameObject.Find("Level2").GetComponent<Button>();
        Level3 = GameObject.Find("Level3").GetComponent<Button>();
        Level4 = GameObject.Find("Level4").GetComponent<Button>();
        Level5 = GameObject.Find("Level5").GetComponent<Button>();
        Level6 = GameObject.Find("Level6").GetComponent<Button>();
        Level7 = GameObject.Find("Level7").GetComponent<Button>();
        Level8 = GameObject.Find("Level8").GetComponent<Button>();
        Level9 = GameObject.Find("Level9").GetComponent<Button>();
        Level10 = GameObject.Find("Level10").GetComponent<Button>();

    }

    void Update () {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // Erases all saved keys, including progress and any TX choice. The cached fields are
            // untouched, so the screen reflects the wipe only after a reload.
            PlayerPrefs.DeleteAll();

        }
        if (India10 == 1) {
            Level1.image.sprite = EnvelopOpen;
        }

        // Later blocks override earlier ones. With Texas1 to Texas3 at 1 and the rest at 0, Level1
        // to Level3 end complete and Level4 open, while Level5 to Level10 keep their scene sprite.
        if(Texas1 == 1) {
            Level1.image.sprite = EnvelopComplete;
            Level2.image.sprite = EnvelopOpen;
        }
        if(Texas2 == 1) {
            Level2.image.sprite = EnvelopComplete;
            Level3.image.sprite = EnvelopOpen;
        }
        if(Texas3 == 1) {
            Level3.image.sprite = EnvelopComplete;
            Level4.image.sprite = EnvelopOpen;
        }
        if(Texas4 == 1) {
            Level4.image.sprite = EnvelopComplete;
            Level5.image.sprite = EnvelopOpen;
        }
        if(Texas5 == 1) {
            Level5.image.sprite = EnvelopComplete;
            Level6.image.sprite = EnvelopOpen;
        }
        if(Texas6 == 1) {
            Level6.image.sprite = EnvelopComplete;
            Level7.image.sprite = EnvelopOpen;
        }
        if(Texas7 == 1) {
            Level7.image.sprite = EnvelopComplete;
            Level8.image.sprite = EnvelopOpen;
        }
        if(Texas8 == 1) {
            Level8.image.sprite = EnvelopComplete;
            Level9.image.sprite = EnvelopOpen;
        }
        if(Texas9 == 1) {
            Level9.image.sprite = EnvelopComplete;
            Level10.image.sprite = EnvelopOpen;
        }
        if (Texas10 == 1)
        {
            Level10.image.sprite = EnvelopComplete;
        }
    }
    public void InputeLevel1()
    {
        if (India10 == 1) {
            // Every handler loads the same TexasLoading scene, so the TX key it writes is the only
            // thing that differs between the ten.
            PlayerPrefs.SetInt("TX1", 1);
            SceneManager.LoadScene("TexasLoading");
        }
    }
    /// <summary>
    /// Each later handler follows the same pattern: it is gated by the previous level's Texas flag
    /// and writes its own TX key.
    /// </summary>
    public void InputeLevel2()
    {
        if(Texas1 == 1){
            PlayerPrefs.SetInt("TX2", 1);
            SceneManager.LoadScene("TexasLoading");
        }
        
    }
    public void InputeLevel3()
    {
        if (Texas2 == 1) {
            PlayerPrefs.SetInt("TX3", 1);
            SceneManager.LoadScene("TexasLoading");
        }
    }
    public void InputeLevel4()
    {
        if (Texas3 == 1) {
            PlayerPrefs.SetInt("TX4", 1);
            SceneManager.LoadScene("TexasLoading");
        }
    }
    public void InputeLevel5()
    {
        if (Texas4 == 1)
        {
            PlayerPrefs.SetInt("TX5", 1);
            SceneManager.LoadScene("TexasLoading");
        }
        
    }
    public void InputeLevel6()
    {
        if (Texas5 == 1)
        {
            PlayerPrefs.SetInt("TX6", 1);
            SceneManager.LoadScene("TexasLoading");
        }
    }
    public void InputeLevel7()
    {

        if (Texas6 == 1) {
            PlayerPrefs.SetInt("TX7", 1);
            SceneManager.LoadScene("TexasLoading");
        }

    }
    public void InputeLevel8()
    {
        if (Texas7 == 1)
        {
            PlayerPrefs.SetInt("TX8", 1);
            SceneManager.LoadScene("TexasLoading");
        }
            
    }
    public void InputeLevel9()
    {

        if (Texas8 == 1)
        {
            PlayerPrefs.SetInt("TX9", 1);
            SceneManager.LoadScene("TexasLoading");
        }

    }
    public void InputeLevel10()
    {
        if (Texas9 == 1)
        {
            PlayerPrefs.SetInt("TX10", 1);
            SceneManager.LoadScene("TexasLoading");
        }
    }

    /// <summary>
    /// Loads the menu with no gate and leaves the TX keys as they are.
    /// </summary>
    public void BackToMenu()
    {
        SceneManager.LoadScene("Menu");
    }
}
