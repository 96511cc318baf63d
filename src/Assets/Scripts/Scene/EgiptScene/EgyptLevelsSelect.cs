/*
 * Drives the Egypt level-select screen: it shows ten envelope buttons as complete or open from
 * stored progress, and lets the player start a level only once the level before it is finished.
 * Start clears the launch flags EL1 to EL10, loads the envelope sprites, caches the Egypt1 to
 * Egypt10 completion values and finds the ten buttons by name. Update then repaints the button
 * sprites every frame from those cached values. A button handler sets one launch flag and loads
 * the EgyptLoading scene, where that flag chooses the level.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EgyptLevelsSelect : MonoBehaviour {


    /// <summary>
    /// Cached completion values, where 1 means that level is finished. They are read only in Start,
    /// so later PlayerPrefs changes are not seen until the scene loads again.
    /// </summary>
    int Egypt1;
    int Egypt2;
    int Egypt3;
    int Egypt4;
    int Egypt5;
    int Egypt6;
    int Egypt7;
    int Egypt8;
    int Egypt9;
    int Egypt10;

    /// <summary>
    /// Resolved by GameObject name in Start. The scene needs objects named Level1 to Level10 that
    /// carry a Button, or the GetComponent calls throw.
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

    // Use this for initialization
    void Start()
    {
        // Clearing every launch flag here means that when a handler sets one, the loader sees
        // exactly that one set.
        PlayerPrefs.DeleteKey("EL1");
        PlayerPrefs.DeleteKey("EL2");
        PlayerPrefs.DeleteKey("EL3");
        PlayerPrefs.DeleteKey("EL4");
        PlayerPrefs.DeleteKey("EL5");
        PlayerPrefs.DeleteKey("EL6");
        PlayerPrefs.DeleteKey("EL7");
        PlayerPrefs.DeleteKey("EL8");
        PlayerPrefs.DeleteKey("EL9");
        PlayerPrefs.DeleteKey("EL10");

        EnvelopClose = Resources.Load<Sprite>("MenuFolder/SceneLevels/EnvelopClose");
        EnvelopComplete = Resources.Load<Sprite>("MenuFolder/SceneLevels/EnvelopComplete");
        EnvelopOpen = Resources.Load<Sprite>("MenuFolder/SceneLevels/EnvelopOpen");


        // GetInt returns 0 for a missing key, so a level that was never completed counts as not
        // finished.
        Egypt1 = PlayerPrefs.GetInt("Egypt1");
        Egypt2 = PlayerPrefs.GetInt("Egypt2");
        Egypt3 = PlayerPrefs.GetInt("Egypt3");
        Egypt4 = PlayerPrefs.GetInt("Egypt4");
        Egypt5 = PlayerPrefs.GetInt("Egypt5");
        Egypt6 = PlayerPrefs.GetInt("Egypt6");
        Egypt7 = PlayerPrefs.GetInt("Egypt7");
        Egypt8 = PlayerPrefs.GetInt("Egypt8");
        Egypt9 = PlayerPrefs.GetInt("Egypt9");
        Egypt10 = PlayerPrefs.GetInt("Egypt10");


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

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Space))
        {

            // Wipes all stored prefs, including progress. The cached Egypt values and the sprites
            // stay as they are until Start runs again.
            PlayerPrefs.DeleteAll();

        }

        // The blocks run in level order, so a later block overrides an earlier one. For example,
        // with Egypt1 and Egypt2 both 1, Level2 is first set open and then complete, and Level3
        // ends up open.
        if(Egypt1 == 1)
        {

            Level1.image.sprite = EnvelopComplete;
            Level2.image.sprite = EnvelopOpen;


        }

        if (Egypt2 == 1)
        {
            Level2.image.sprite = EnvelopComplete;
            Level3.image.sprite = EnvelopOpen;


        }

        if (Egypt3 == 1)
        {
            Level3.image.sprite = EnvelopComplete;
            Level4.image.sprite = EnvelopOpen;


        }

        if (Egypt4 == 1)
        {
            Level4.image.sprite = EnvelopComplete;
            Level5.image.sprite = EnvelopOpen;


        }

        if (Egypt5 == 1)
        {
            Level5.image.sprite = EnvelopComplete;
            Level6.image.sprite = EnvelopOpen;


        }

        if (Egypt6 == 1)
        {
            Level6.image.sprite = EnvelopComplete;
            Level7.image.sprite = EnvelopOpen;


        }

        if (Egypt7 == 1)
        {
            Level7.image.sprite = EnvelopComplete;
            Level8.image.sprite = EnvelopOpen;


        }

        if (Egypt8 == 1)
        {
            Level8.image.sprite = EnvelopComplete;
            Level9.image.sprite = EnvelopOpen;


        }

        if (Egypt9 == 1)
        {
            Level9.image.sprite = EnvelopComplete;
            Level10.image.sprite = EnvelopOpen;


        }

        // The last level has no following button to open, so only its own sprite changes.
        if (Egypt10 == 1)
        {
            Level10.image.sprite = EnvelopComplete;

        }


    }

    /// <summary>
    /// Level 1 needs no earlier completion, so this always sets EL1 and loads the loading scene.
    /// </summary>
    public void InputeLevel1()
    {
        PlayerPrefs.SetInt("EL1", 1);
        SceneManager.LoadScene("EgyptLoading");
    }

    public void InputeLevel2()
    {
        // Every later handler follows this pattern: level N starts only if level N-1 is finished,
        // and otherwise the click does nothing.
        if(Egypt1 == 1)
        {
            PlayerPrefs.SetInt("EL2", 1);
            SceneManager.LoadScene("EgyptLoading");
        }

    }

    public void InputeLevel3()
    {

        if (Egypt2 == 1)
        {
            PlayerPrefs.SetInt("EL3", 1);
            SceneManager.LoadScene("EgyptLoading");
        }
    }

    public void InputeLevel4()
    {

        if (Egypt3 == 1)
        {
            PlayerPrefs.SetInt("EL4", 1);
            SceneManager.LoadScene("EgyptLoading");
        }
    }

    public void InputeLevel5()
    {

        if (Egypt4 == 1)
        {
            PlayerPrefs.SetInt("EL5", 1);
            SceneManager.LoadScene("EgyptLoading");
        }
    }

    public void InputeLevel6()
    {

        if (Egypt5 == 1)
        {
            PlayerPrefs.SetInt("EL6", 1);
            SceneManager.LoadScene("EgyptLoading");
        }
    }

    public void InputeLevel7()
    {

        if (Egypt6 == 1)
        {
            PlayerPrefs.SetInt("EL7", 1);
            SceneManager.LoadScene("EgyptLoading");
        }
    }

    public void InputeLevel8()
    {

        if (Egypt7 == 1)
        {
            PlayerPrefs.SetInt("EL8", 1);
            SceneManager.LoadScene("EgyptLoading");
        }
    }

    public void InputeLevel9()
    {

        if (Egypt8 == 1)
        {
            PlayerPrefs.SetInt("EL9", 1);
            SceneManager.LoadScene("EgyptLoading");
        }
    }

    public void InputeLevel10()
    {

        if (Egypt9 == 1)
        {
            PlayerPrefs.SetInt("EL10", 1);
            SceneManager.LoadScene("EgyptLoading");
        }
    }

    public void BackToMenu()
    {

        SceneManager.LoadScene("Menu");
    }
}
