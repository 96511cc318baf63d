/*
 * Drives the Japan level-select screen. Start clears the JL1–JL10 selection flags, loads three
 * envelope sprites, caches the completion flags from PlayerPrefs and finds the ten Level buttons
 * by name. Update repaints the buttons every frame from those cached flags: a level shows as open
 * once the level before it (Egypt10 for level 1) is stored as 1, and as complete once its own flag
 * is 1. The InputeLevel handlers check the same unlock flag, store one JL flag and load the
 * JapanLoading scene, and BackToMenu loads Menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class JapanLevelsSelect : MonoBehaviour {

    /// <summary>
    /// Cached PlayerPrefs flags, where 1 means the named level was finished; GetInt returns 0 for a
    /// missing key. Egypt10 unlocks the first Japan level.
    /// </summary>
    int Egypt10;
    int Japan1;
    int Japan2;
    int Japan3;
    int Japan4;
    int Japan5;
    int Japan6;
    int Japan7;
    int Japan8;
    int Japan9;
    int Japan10;


    /// <summary>
    /// Looked up by GameObject name in Start; each button's Image sprite shows its level's state.
    /// </summary>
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
        // Removing every JL key first means at most one JL flag is 1 when a handler stores its own
        // and loads JapanLoading.
        PlayerPrefs.DeleteKey("JL1");
        PlayerPrefs.DeleteKey("JL2");
        PlayerPrefs.DeleteKey("JL3");
        PlayerPrefs.DeleteKey("JL4");
        PlayerPrefs.DeleteKey("JL5");
        PlayerPrefs.DeleteKey("JL6");
        PlayerPrefs.DeleteKey("JL7");
        PlayerPrefs.DeleteKey("JL8");
        PlayerPrefs.DeleteKey("JL9");
        PlayerPrefs.DeleteKey("JL10");
        EnvelopClose = Resources.Load<Sprite>("MenuFolder/SceneLevels/EnvelopClose");
        EnvelopComplete = Resources.Load<Sprite>("MenuFolder/SceneLevels/EnvelopComplete");
        EnvelopOpen = Resources.Load<Sprite>("MenuFolder/SceneLevels/EnvelopOpen");

        Egypt10 = PlayerPrefs.GetInt("Egypt10");
        Japan1 = PlayerPrefs.GetInt("Japan1");
        Japan2 = PlayerPrefs.GetInt("Japan2");
        Japan3 = PlayerPrefs.GetInt("Japan3");
        Japan4 = PlayerPrefs.GetInt("Japan4");
        Japan5 = PlayerPrefs.GetInt("Japan5");
        Japan6 = PlayerPrefs.GetInt("Japan6");
        Japan7 = PlayerPrefs.GetInt("Japan7");
        Japan8 = PlayerPrefs.GetInt("Japan8");
        Japan9 = PlayerPrefs.GetInt("Japan9");
        Japan10 = PlayerPrefs.GetInt("Japan10");

        // GameObject.Find returns null when no active object has that name, and GetComponent would
        // then throw, so the scene needs active objects Level1 to Level10 that carry a Button.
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
        // Space deletes every saved key, progress included. The fields read in Start keep their
        // old values, so the sprites below stay the same until Start runs again.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            PlayerPrefs.DeleteAll();

        }
        if (Egypt10 == 1) {
            Level1.image.sprite = EnvelopOpen;
        }

        // Order matters: each block sets the next button to open, and that button's own block runs
        // later and replaces open with complete. With Egypt10, Japan1 and Japan2 all 1, Level1 and
        // Level2 end complete and Level3 ends open.
        if(Japan1 == 1) {
            Level1.image.sprite = EnvelopComplete;
            Level2.image.sprite = EnvelopOpen;
        }
        if(Japan2 == 1) {
            Level2.image.sprite = EnvelopComplete;
            Level3.image.sprite = EnvelopOpen;
        }
        if(Japan3 == 1) {
            Level3.image.sprite = EnvelopComplete;
            Level4.image.sprite = EnvelopOpen;
        }
        if(Japan4 == 1) {
            Level4.image.sprite = EnvelopComplete;
            Level5.image.sprite = EnvelopOpen;
        }
        if(Japan5 == 1) {
            Level5.image.sprite = EnvelopComplete;
            Level6.image.sprite = EnvelopOpen;
        }
        if(Japan6 == 1) {
            Level6.image.sprite = EnvelopComplete;
            Level7.image.sprite = EnvelopOpen;
        }
        if(Japan7 == 1) {
            Level7.image.sprite = EnvelopComplete;
            Level8.image.sprite = EnvelopOpen;
        }
        if(Japan8 == 1) {
            Level8.image.sprite = EnvelopComplete;
            Level9.image.sprite = EnvelopOpen;
        }
        if(Japan9 == 1) {
            Level9.image.sprite = EnvelopComplete;
            Level10.image.sprite = EnvelopOpen;
        }
        // The last level has no following button to open.
        if (Japan10 == 1)
        {
            Level10.image.sprite = EnvelopComplete;
        }
    }
    public void InputeLevel1()
    {
        // A level starts only when the flag that shows it open is 1; otherwise the click does
        // nothing.
        if (Egypt10 == 1) {
            PlayerPrefs.SetInt("JL1", 1);
            SceneManager.LoadScene("JapanLoading");
        }
    }
    public void InputeLevel2()
    {
        if(Japan1 == 1){
            PlayerPrefs.SetInt("JL2", 1);
            SceneManager.LoadScene("JapanLoading");
        }
        
    }
    public void InputeLevel3()
    {
        if (Japan2 == 1) {
            PlayerPrefs.SetInt("JL3", 1);
            SceneManager.LoadScene("JapanLoading");
        }
    }
    public void InputeLevel4()
    {
        if (Japan3 == 1) {
            PlayerPrefs.SetInt("JL4", 1);
            SceneManager.LoadScene("JapanLoading");
        }
    }
    public void InputeLevel5()
    {
        if (Japan4 == 1)
        {
            PlayerPrefs.SetInt("JL5", 1);
            SceneManager.LoadScene("JapanLoading");
        }
        
    }
    public void InputeLevel6()
    {
        if (Japan5 == 1)
        {
            PlayerPrefs.SetInt("JL6", 1);
            SceneManager.LoadScene("JapanLoading");
        }
    }
    public void InputeLevel7()
    {

        if (Japan6 == 1) {
            PlayerPrefs.SetInt("JL7", 1);
            SceneManager.LoadScene("JapanLoading");
        }

    }
    public void InputeLevel8()
    {
        if (Japan7 == 1)
        {
            PlayerPrefs.SetInt("JL8", 1);
            SceneManager.LoadScene("JapanLoading");
        }
            
    }
    public void InputeLevel9()
    {

        if (Japan8 == 1)
        {
            PlayerPrefs.SetInt("JL9", 1);
            SceneManager.LoadScene("JapanLoading");
        }

    }
    public void InputeLevel10()
    {
        if (Japan9 == 1)
        {
            PlayerPrefs.SetInt("JL10", 1);
            SceneManager.LoadScene("JapanLoading");
        }
    }

    public void BackToMenu()
    {
        SceneManager.LoadScene("Menu");
    }
}
