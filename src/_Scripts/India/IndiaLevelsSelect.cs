/*
 * Runs the India level-select screen. Start loads the envelope sprites, reads the Japan10 flag and
 * the India1 to India10 flags from PlayerPrefs once, and finds the ten buttons by name. Update
 * repaints the buttons every frame from those cached values. Each InputeLevel method loads scene
 * IndiaN only when the flag for the level before it is 1, and Japan10 serves as the gate for level
 * 1. Flags saved or cleared while the scene is open take effect only on the next load of this
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class IndiaLevelsSelect : MonoBehaviour {

    /// <summary>
    /// Gate for India level 1. When it is 1, the first envelope shows open and InputeLevel1 may
    /// load India1.
    /// </summary>
    int Japan10;
    int India1;
    int India2;
    int India3;
    int India4;
    int India5;
    int India6;
    int India7;
    int India8;
    int India9;
    int India10;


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
        EnvelopClose = Resources.Load<Sprite>("MenuFolder/SceneLevels/EnvelopClose");
        EnvelopComplete = Resources.Load<Sprite>("MenuFolder/SceneLevels/EnvelopComplete");
        EnvelopOpen = Resources.Load<Sprite>("MenuFolder/SceneLevels/EnvelopOpen");

        Japan10 = PlayerPrefs.GetInt("Japan10");
        India1 = PlayerPrefs.GetInt("India1");
        India2 = PlayerPrefs.GetInt("India2");
        India3 = PlayerPrefs.GetInt("India3");
        India4 = PlayerPrefs.GetInt("India4");
        India5 = PlayerPrefs.GetInt("India5");
        India6 = PlayerPrefs.GetInt("India6");
        India7 = PlayerPrefs.GetInt("India7");
        India8 = PlayerPrefs.GetInt("India8");
        India9 = PlayerPrefs.GetInt("India9");
        India10 = PlayerPrefs.GetInt("India10");

        // Each lookup needs an active object with that exact name and a Button. Otherwise the
        // chained GetComponent throws on the null from GameObject.Find.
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
            // Clears every PlayerPrefs key, but nothing here rereads them. The displayed progress
            // and the gates keep their Start values.
            PlayerPrefs.DeleteAll();

        }
        // If Japan10 is 1 and every India flag is 0, only Level1 changes, to open. The other nine
        // keep the sprite set in the scene.
        if (Japan10 == 1) {
            Level1.image.sprite = EnvelopOpen;
        }

        if(India1 == 1) {
            Level1.image.sprite = EnvelopComplete;
            Level2.image.sprite = EnvelopOpen;
        }
        if(India2 == 1) {
            Level2.image.sprite = EnvelopComplete;
            Level3.image.sprite = EnvelopOpen;
        }
        if(India3 == 1) {
            Level3.image.sprite = EnvelopComplete;
            Level4.image.sprite = EnvelopOpen;
        }
        if(India4 == 1) {
            Level4.image.sprite = EnvelopComplete;
            Level5.image.sprite = EnvelopOpen;
        }
        if(India5 == 1) {
            Level5.image.sprite = EnvelopComplete;
            Level6.image.sprite = EnvelopOpen;
        }
        if(India6 == 1) {
            Level6.image.sprite = EnvelopComplete;
            Level7.image.sprite = EnvelopOpen;
        }
        if(India7 == 1) {
            Level7.image.sprite = EnvelopComplete;
            Level8.image.sprite = EnvelopOpen;
        }
        if(India8 == 1) {
            Level8.image.sprite = EnvelopComplete;
            Level9.image.sprite = EnvelopOpen;
        }
        if(India9 == 1) {
            Level9.image.sprite = EnvelopComplete;
            Level10.image.sprite = EnvelopOpen;
        }
        // Only sets Level10 complete. With India10 at 1 but India9 at 0, Level10 shows complete
        // while nothing in Update marks it open, and InputeLevel10 still refuses to load.
        if (India10 == 1)
        {
            Level10.image.sprite = EnvelopComplete;
        }
    }
    /// <summary>
    /// A call while the gate is not 1 does nothing and gives no feedback.
    /// </summary>
    public void InputeLevel1()
    {
        if (Japan10 == 1) {
            SceneManager.LoadScene("India1");
        }
    }
    public void InputeLevel2()
    {
        if(India1 == 1){
            SceneManager.LoadScene("India2");
        }
        
    }
    public void InputeLevel3()
    {
        if (India2 == 1) {
            SceneManager.LoadScene("India3");
        }
    }
    public void InputeLevel4()
    {
        if (India3 == 1) {
            SceneManager.LoadScene("India4");
        }
    }
    public void InputeLevel5()
    {
        if (India4 == 1)
        {
            SceneManager.LoadScene("India5");
        }
        
    }
    public void InputeLevel6()
    {
        if (India5 == 1)
        {
            SceneManager.LoadScene("India6");
        }
    }
    public void InputeLevel7()
    {

        if (India6 == 1) {
            SceneManager.LoadScene("India7");
        }

    }
    public void InputeLevel8()
    {
        if (India7 == 1)
        {
            SceneManager.LoadScene("India8");
        }
            
    }
    public void InputeLevel9()
    {

        if (India8 == 1)
        {
            SceneManager.LoadScene("India9");
        }

    }
    public void InputeLevel10()
    {
        if (India9 == 1)
        {
            SceneManager.LoadScene("India10");
        }
    }

    public void BackToMenu()
    {
        SceneManager.LoadScene("Menu");
    }
}
