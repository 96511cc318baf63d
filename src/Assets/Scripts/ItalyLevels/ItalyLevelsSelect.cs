/*
 * Runs the Italy level-select screen. Start caches everything once: three envelope sprites from
 * Resources, eleven progress flags from PlayerPrefs, and the ten buttons found by name. Update
 * repaints the buttons every frame from those cached flags. Each public InputeLevel method loads
 * its scene only when the flag for the level before it is 1, and the Texas10 key gates level 1.
 * Because the flags are read only in Start, progress saved or wiped while this scene is open shows
 * only after the scene loads again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ItalyLevelsSelect : MonoBehaviour {

    /// <summary>
    /// Read from the Texas10 key. A value of 1 opens Italy level 1, both on screen and in
    /// InputeLevel1.
    /// </summary>
    int Texas10;
    /// <summary>
    /// Each ItalyN field holds its key's value, and only exactly 1 counts as done. A key that was
    /// never set reads as 0.
    /// </summary>
    int Italy1;
    int Italy2;
    int Italy3;
    int Italy4;
    int Italy5;
    int Italy6;
    int Italy7;
    int Italy8;
    int Italy9;
    int Italy10;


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

        Texas10 = PlayerPrefs.GetInt("Texas10");
        Italy1 = PlayerPrefs.GetInt("Italy1");
        Italy2 = PlayerPrefs.GetInt("Italy2");
        Italy3 = PlayerPrefs.GetInt("Italy3");
        Italy4 = PlayerPrefs.GetInt("Italy4");
        Italy5 = PlayerPrefs.GetInt("Italy5");
        Italy6 = PlayerPrefs.GetInt("Italy6");
        Italy7 = PlayerPrefs.GetInt("Italy7");
        Italy8 = PlayerPrefs.GetInt("Italy8");
        Italy9 = PlayerPrefs.GetInt("Italy9");
        Italy10 = PlayerPrefs.GetInt("Italy10");

        // GameObject.Find returns null when no active object has the name, and the chained
        // GetComponent then throws. The scene therefore needs active objects named Level1 to
        // Level10, each with a Button.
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
            // Wipes every saved key, but the cached fields keep their values. The buttons and the
            // gates stay as they were until Start runs again.
            PlayerPrefs.DeleteAll();

        }
        // A button whose flags are all 0 keeps whatever sprite the scene gave it, because Update
        // only ever assigns the open and complete sprites.
        if (Texas10 == 1) {
            Level1.image.sprite = EnvelopOpen;
        }

        // The blocks run in level order, so a later block wins. With Italy1 and Italy2 at 1 and
        // the rest at 0, Level2 is first set open and then complete, ending with Level1 and Level2
        // complete and Level3 open.
        if(Italy1 == 1) {
            Level1.image.sprite = EnvelopComplete;
            Level2.image.sprite = EnvelopOpen;
        }
        if(Italy2 == 1) {
            Level2.image.sprite = EnvelopComplete;
            Level3.image.sprite = EnvelopOpen;
        }
        if(Italy3 == 1) {
            Level3.image.sprite = EnvelopComplete;
            Level4.image.sprite = EnvelopOpen;
        }
        if(Italy4 == 1) {
            Level4.image.sprite = EnvelopComplete;
            Level5.image.sprite = EnvelopOpen;
        }
        if(Italy5 == 1) {
            Level5.image.sprite = EnvelopComplete;
            Level6.image.sprite = EnvelopOpen;
        }
        if(Italy6 == 1) {
            Level6.image.sprite = EnvelopComplete;
            Level7.image.sprite = EnvelopOpen;
        }
        if(Italy7 == 1) {
            Level7.image.sprite = EnvelopComplete;
            Level8.image.sprite = EnvelopOpen;
        }
        if(Italy8 == 1) {
            Level8.image.sprite = EnvelopComplete;
            Level9.image.sprite = EnvelopOpen;
        }
        if(Italy9 == 1) {
            Level9.image.sprite = EnvelopComplete;
            Level10.image.sprite = EnvelopOpen;
        }
        if (Italy10 == 1)
        {
            Level10.image.sprite = EnvelopComplete;
        }
    }
    /// <summary>
    /// A call while the gate flag is not 1 does nothing and gives no feedback.
    /// </summary>
    public void InputeLevel1()
    {
        if (Texas10 == 1) {
            SceneManager.LoadScene("ItalyScene1");
        }
    }
    /// <summary>
    /// Each later handler checks the flag of the level before it, the same rule Update uses to show
    /// that envelope as open.
    /// </summary>
    public void InputeLevel2()
    {
        if(Italy1 == 1){
            SceneManager.LoadScene("ItalyScene2");
        }
        
    }
    public void InputeLevel3()
    {
        if (Italy2 == 1) {
            SceneManager.LoadScene("ItalyScene3");
        }
    }
    public void InputeLevel4()
    {
        if (Italy3 == 1) {
            SceneManager.LoadScene("ItalyScene4");
        }
    }
    public void InputeLevel5()
    {
        if (Italy4 == 1)
        {
            SceneManager.LoadScene("ItalyScene5");
        }
        
    }
    public void InputeLevel6()
    {
        if (Italy5 == 1)
        {
            SceneManager.LoadScene("ItalyScene6");
        }
    }
    public void InputeLevel7()
    {

        if (Italy6 == 1) {
            SceneManager.LoadScene("ItalyScene7");
        }

    }
    public void InputeLevel8()
    {
        if (Italy7 == 1)
        {
            SceneManager.LoadScene("ItalyScene8");
        }
            
    }
    public void InputeLevel9()
    {

        if (Italy8 == 1)
        {
            SceneManager.LoadScene("ItalyScene9");
        }

    }
    public void InputeLevel10()
    {
        if (Italy9 == 1)
        {
            SceneManager.LoadScene("ItalyScene10");
        }
    }

    public void BackToMenu()
    {
        SceneManager.LoadScene("Menu");
    }
}
