/*
 * Drives a region carousel on the menu screen: Start looks up cards, highlight images and buttons
 * by object name, then shows Egypt. Each of the five Select methods activates one card, one
 * highlight and one region button, deactivating the other cards, highlights and region buttons. It
 * also shows the arrow buttons for that position and records the position in CurrentLevelSelect.
 * The public RightButtonNVoid and LeftButtonNVoid handlers step forward or back through the order
 * Egypt, Japan, India, Texas, Italy, and the GoTo methods load a region's level-select scene.
 * OpenAll writes unlock flags for fifty levels to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuControll : MonoBehaviour 
{
	/// <summary>
	/// Arrows are tied to card positions: RightButtonN is visible on card N and its handler moves
	/// to N+1. LeftButtonN is visible on card N, and for N from 2 its handler moves to N-1. The
	/// five region buttons are shown one at a time with their card.
	/// </summary>
	Button
        RightButton1,
        RightButton2,
        RightButton3,
        RightButton4,
        RightButton5,
        LeftButton1,
        LeftButton2,
        LeftButton3,
        LeftButton4,
        LeftButton5,

        EgyptButton, JapanButton,IndiaButton,TexasButton,ItalyButton;

    /// <summary>
    /// One card and one Select highlight per region; each Select method leaves one of each active.
    /// </summary>
    Image
        EgyptCard,
        JapanCard,
        IndiaCard,
        TexasCard,
        ItalyCard,
        SelectEgypt,
        SelectJapan,
        SelectIndia,
        SelectTexas,
        SelectItaly;

    /// <summary>
    /// Loaded from paths relative to a Resources folder; Resources.Load returns null for a missing
    /// asset instead of throwing.
    /// </summary>
    Sprite
        SelectSprite,
        UnSelectSprite;

    /// <summary>
    /// Position of the shown card: 1 Egypt, 2 Japan, 3 India, 4 Texas, 5 Italy, set by the matching
    /// Select method.
    /// </summary>
    int 
        CurrentLevelSelect;

    private void Awake()
    {
    }
    
    /// <summary>
    /// Every lookup must run while its object is still active, since GameObject.Find skips inactive
    /// objects. A missing or inactive name makes Find return null, and the chained GetComponent
    /// call then throws.
    /// </summary>
    void Start()
    {
        SelectSprite = Resources.Load<Sprite>("MenuFolder/Menu/Select");
        UnSelectSprite = Resources.Load<Sprite>("MenuFolder/Menu/Lock");


        // Only four right arrows are looked up, because the last card, Italy, has none to its
        // right.
        RightButton1 = GameObject.Find("RightButton1").GetComponent<Button>();
        RightButton2 = GameObject.Find("RightButton2").GetComponent<Button>();
        RightButton3 = GameObject.Find("RightButton3").GetComponent<Button>();
        RightButton4 = GameObject.Find("RightButton4").GetComponent<Button>();

        // Five left arrows, one per card; LeftButton1 is the one shown on the Egypt card.
        LeftButton1 = GameObject.Find("LeftButton1").GetComponent<Button>();
        LeftButton2 = GameObject.Find("LeftButton2").GetComponent<Button>();
        LeftButton3 = GameObject.Find("LeftButton3").GetComponent<Button>();
        LeftButton4 = GameObject.Find("LeftButton4").GetComponent<Button>();
        LeftButton5 = GameObject.Find("LeftButton5").GetComponent<Button>();
        
        
        EgyptButton = GameObject.Find("EgyptButton").GetComponent<Button>();
        JapanButton = GameObject.Find("JapanButton").GetComponent<Button>();
        IndiaButton = GameObject.Find("IndiaButton").GetComponent<Button>();
        TexasButton = GameObject.Find("TexasButton").GetComponent<Button>();
        ItalyButton = GameObject.Find("ItalyButton").GetComponent<Button>();


        SelectEgypt = GameObject.Find("SelectEgypt").GetComponent<Image>();
        SelectJapan = GameObject.Find("SelectJapan").GetComponent<Image>();
        SelectIndia = GameObject.Find("SelectIndia").GetComponent<Image>();
        SelectTexas = GameObject.Find("SelectTexas").GetComponent<Image>();
        SelectItaly = GameObject.Find("SelectItaly").GetComponent<Image>();
        

        EgyptCard = GameObject.Find("EgyptCard").GetComponent<Image>();
        JapanCard = GameObject.Find("JapanCard").GetComponent<Image>();
        IndiaCard = GameObject.Find("IndiaCard").GetComponent<Image>();
        TexasCard = GameObject.Find("TexasCard").GetComponent<Image>();
        ItalyCard = GameObject.Find("ItalyCard").GetComponent<Image>();

        // Called after every lookup so that nothing is deactivated before it has been found.
        // Afterwards Egypt's card, highlight, region button and arrows are the visible ones, and
        // CurrentLevelSelect is 1.
        EgyptSelect();


    }
    
    void Update()
    {
    }

    /// <summary>
    /// Shows position 1. Each Select method sets every object it lists to an explicit state instead
    /// of toggling, so its result for those objects does not depend on which card was shown before.
    /// </summary>
    void EgyptSelect()
    {
        CurrentLevelSelect = 1;

        SelectEgypt.gameObject.SetActive(true);
        SelectJapan.gameObject.SetActive(false);
        SelectIndia.gameObject.SetActive(false);
        SelectTexas.gameObject.SetActive(false);
        SelectItaly.gameObject.SetActive(false);
        
        EgyptCard.gameObject.SetActive(true);
        JapanCard.gameObject.SetActive(false);
        IndiaCard.gameObject.SetActive(false);
        TexasCard.gameObject.SetActive(false);
        ItalyCard.gameObject.SetActive(false);

        EgyptButton.gameObject.SetActive(true);
        IndiaButton.gameObject.SetActive(false);
        JapanButton.gameObject.SetActive(false);
        TexasButton.gameObject.SetActive(false);
        ItalyButton.gameObject.SetActive(false);

        // Only RightButton1 stays on, and its handler RightButton1Void leads to Japan.
        RightButton1.gameObject.SetActive(true);
        RightButton2.gameObject.SetActive(false);
        RightButton3.gameObject.SetActive(false);
        RightButton4.gameObject.SetActive(false);
        
        LeftButton1.gameObject.SetActive(true);
        LeftButton2.gameObject.SetActive(false);
        LeftButton3.gameObject.SetActive(false);
        LeftButton4.gameObject.SetActive(false);
        LeftButton5.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows position 2; RightButton2 leads on to India and LeftButton2 back to Egypt.
    /// </summary>
    void JapanSelect()
    {
        CurrentLevelSelect = 2;

        SelectEgypt.gameObject.SetActive(false);
        SelectJapan.gameObject.SetActive(true);
        SelectIndia.gameObject.SetActive(false);
        SelectTexas.gameObject.SetActive(false);
        SelectItaly.gameObject.SetActive(false);
        
        EgyptCard.gameObject.SetActive(false);
        JapanCard.gameObject.SetActive(true);
        IndiaCard.gameObject.SetActive(false);
        TexasCard.gameObject.SetActive(false);
        ItalyCard.gameObject.SetActive(false);

        EgyptButton.gameObject.SetActive(false);
        IndiaButton.gameObject.SetActive(false);
        JapanButton.gameObject.SetActive(true);
        TexasButton.gameObject.SetActive(false);
        ItalyButton.gameObject.SetActive(false);

        RightButton1.gameObject.SetActive(false);
        RightButton2.gameObject.SetActive(true);
        RightButton3.gameObject.SetActive(false);
        RightButton4.gameObject.SetActive(false);

        LeftButton1.gameObject.SetActive(false);
        LeftButton2.gameObject.SetActive(true);
        LeftButton3.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows position 3; RightButton3 leads on to Texas and LeftButton3 back to Japan.
    /// </summary>
    void IndiaSelect()
    {
        CurrentLevelSelect = 3;

        SelectEgypt.gameObject.SetActive(false);
        SelectJapan.gameObject.SetActive(false);
        SelectIndia.gameObject.SetActive(true);
        SelectTexas.gameObject.SetActive(false);
        SelectItaly.gameObject.SetActive(false);
        
        EgyptCard.gameObject.SetActive(false);
        JapanCard.gameObject.SetActive(false);
        IndiaCard.gameObject.SetActive(true);
        TexasCard.gameObject.SetActive(false);
        ItalyCard.gameObject.SetActive(false);

        EgyptButton.gameObject.SetActive(false);
        IndiaButton.gameObject.SetActive(true);
        JapanButton.gameObject.SetActive(false);
        TexasButton.gameObject.SetActive(false);
        ItalyButton.gameObject.SetActive(false);

        RightButton1.gameObject.SetActive(false);
        RightButton2.gameObject.SetActive(false);
        RightButton3.gameObject.SetActive(true);
        RightButton4.gameObject.SetActive(false);

        
        LeftButton1.gameObject.SetActive(false);
        LeftButton2.gameObject.SetActive(false);
        LeftButton3.gameObject.SetActive(true);
        LeftButton4.gameObject.SetActive(false);
        LeftButton5.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows position 4; RightButton4 leads on to Italy and LeftButton4 back to India.
    /// </summary>
    void TexasSelect()
    {
        CurrentLevelSelect = 4;

        SelectEgypt.gameObject.SetActive(false);
        SelectJapan.gameObject.SetActive(false);
        SelectIndia.gameObject.SetActive(false);
        SelectTexas.gameObject.SetActive(true);
        SelectItaly.gameObject.SetActive(false);
        
        EgyptCard.gameObject.SetActive(false);
        JapanCard.gameObject.SetActive(false);
        IndiaCard.gameObject.SetActive(false);
        TexasCard.gameObject.SetActive(true);
        ItalyCard.gameObject.SetActive(false);

        EgyptButton.gameObject.SetActive(false);
        IndiaButton.gameObject.SetActive(false);
        JapanButton.gameObject.SetActive(false);
        TexasButton.gameObject.SetActive(true);
        ItalyButton.gameObject.SetActive(false);

        RightButton1.gameObject.SetActive(false);
        RightButton2.gameObject.SetActive(false);
        RightButton3.gameObject.SetActive(false);
        RightButton4.gameObject.SetActive(true);

        
        LeftButton1.gameObject.SetActive(false);
        LeftButton2.gameObject.SetActive(false);
        LeftButton3.gameObject.SetActive(false);
        LeftButton4.gameObject.SetActive(true);
        LeftButton5.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows position 5, the last. All four right arrows are turned off, so the carousel stops here
    /// instead of wrapping to Egypt; LeftButton5 leads back to Texas.
    /// </summary>
    void ItalySelect()
    {
        CurrentLevelSelect = 5;

        SelectEgypt.gameObject.SetActive(false);
        SelectJapan.gameObject.SetActive(false);
        SelectIndia.gameObject.SetActive(false);
        SelectTexas.gameObject.SetActive(false);
        SelectItaly.gameObject.SetActive(true);
        
        EgyptCard.gameObject.SetActive(false);
        JapanCard.gameObject.SetActive(false);
        IndiaCard.gameObject.SetActive(false);
        TexasCard.gameObject.SetActive(false);
        ItalyCard.gameObject.SetActive(true);

        EgyptButton.gameObject.SetActive(false);
        IndiaButton.gameObject.SetActive(false);
        JapanButton.gameObject.SetActive(false);
        TexasButton.gameObject.SetActive(false);
        ItalyButton.gameObject.SetActive(true);

        RightButton1.gameObject.SetActive(false);
        RightButton2.gameObject.SetActive(false);
        RightButton3.gameObject.SetActive(false);
        RightButton4.gameObject.SetActive(false);
        
        LeftButton1.gameObject.SetActive(false);
        LeftButton2.gameObject.SetActive(false);
        LeftButton3.gameObject.SetActive(false);
        LeftButton4.gameObject.SetActive(false);
        LeftButton5.gameObject.SetActive(true);
    }

    /// <summary>
    /// Forward handlers: RightButtonNVoid moves from card N to card N+1. For example,
    /// RightButton1Void on Egypt (1) shows Japan (2), and RightButton4Void on Texas (4) shows Italy
    /// (5).
    /// </summary>
    public void RightButton1Void()
    {
        JapanSelect();
    }

    public void RightButton2Void()
    {
        IndiaSelect();
    }

    public void RightButton3Void()
    {
        TexasSelect();
    }

    public void RightButton4Void()
    {
        ItalySelect();
    }

    /// <summary>
    /// Backward handlers: LeftButtonNVoid moves from card N to N-1. For example, LeftButton2Void on
    /// Japan (2) shows Egypt (1), and LeftButton5Void on Italy (5) shows Texas (4).
    /// </summary>
    public void LeftButton2Void()
    {
        EgyptSelect();
    }

    public void LeftButton3Void()
    {
        JapanSelect();
    }

    public void LeftButton4Void()
    {
        IndiaSelect();
    }

    public void LeftButton5Void()
    {
        TexasSelect();
    }
    

    /// <summary>
    /// Loads the region's level-select scene by name, replacing the current scene; the name must
    /// match a scene included in the build. MenuMusicDD lists the same five names, so the menu
    /// music keeps playing in them.
    /// </summary>
    public void GoToEgyptLevels()
    {
        SceneManager.LoadScene("EgyptLevelsSelect");
    }

    public void GoToJapanLevels()
    {
        SceneManager.LoadScene("JapanLevelsSelect");
    }

    public void GoToIndiaLevels()
    {
        SceneManager.LoadScene("IndiaLevelsSelect");
    }

    public void GoToTexasLevels()
    {
        // Texas's select scene is named TexasScenesSelect, unlike the LevelsSelect names of the
        // other four.
        SceneManager.LoadScene("TexasScenesSelect");
    }

    public void GoToItalyLevels()
    {
        SceneManager.LoadScene("ItalyLevelsSelect");
    }

    /// <summary>
    /// Stores 1 under fifty keys, each a region name plus a number from 1 to 10, for Egypt, Japan,
    /// India, Texas and Italy. Existing values are overwritten, so repeated calls give the same
    /// result. Code that reads these flags must use exactly these strings; for example Japan3
    /// differs from the JapanLevel3 scene name checked in JapanMusicDD.
    /// </summary>
    public void OpenAll()
    {
        PlayerPrefs.SetInt("Egypt1",1);
        PlayerPrefs.SetInt("Egypt2",1);
        PlayerPrefs.SetInt("Egypt3",1);
        PlayerPrefs.SetInt("Egypt4",1);
        PlayerPrefs.SetInt("Egypt5",1);
        PlayerPrefs.SetInt("Egypt6",1);
        PlayerPrefs.SetInt("Egypt7",1);
        PlayerPrefs.SetInt("Egypt8",1);
        PlayerPrefs.SetInt("Egypt9",1);
        PlayerPrefs.SetInt("Egypt10",1);
        PlayerPrefs.SetInt("Japan1",1);
        PlayerPrefs.SetInt("Japan2",1);
        PlayerPrefs.SetInt("Japan3",1);
        PlayerPrefs.SetInt("Japan4",1);
        PlayerPrefs.SetInt("Japan5",1);
        PlayerPrefs.SetInt("Japan6",1);
        PlayerPrefs.SetInt("Japan7",1);
        PlayerPrefs.SetInt("Japan8",1);
        PlayerPrefs.SetInt("Japan9",1);
        PlayerPrefs.SetInt("Japan10",1);
        PlayerPrefs.SetInt("India1",1);
        PlayerPrefs.SetInt("India2",1);
        PlayerPrefs.SetInt("India3",1);
        PlayerPrefs.SetInt("India4",1);
        PlayerPrefs.SetInt("India5",1);
        PlayerPrefs.SetInt("India6",1);
        PlayerPrefs.SetInt("India7",1);
        PlayerPrefs.SetInt("India8",1);
        PlayerPrefs.SetInt("India9",1);
        PlayerPrefs.SetInt("India10",1);
        PlayerPrefs.SetInt("Texas1",1);
        PlayerPrefs.SetInt("Texas2",1);
        PlayerPrefs.SetInt("Texas3",1);
        PlayerPrefs.SetInt("Texas4",1);
        PlayerPrefs.SetInt("Texas5",1);
        PlayerPrefs.SetInt("Texas6",1);
        PlayerPrefs.SetInt("Texas7",1);
        PlayerPrefs.SetInt("Texas8",1);
        PlayerPrefs.SetInt("Texas9",1);
        PlayerPrefs.SetInt("Texas10",1);
        PlayerPrefs.SetInt("Italy1",1);
        PlayerPrefs.SetInt("Italy2",1);
        PlayerPrefs.SetInt("Italy3",1);
        PlayerPrefs.SetInt("Italy4",1);
        PlayerPrefs.SetInt("Italy5",1);
        PlayerPrefs.SetInt("Italy6",1);
        PlayerPrefs.SetInt("Italy7",1);
        PlayerPrefs.SetInt("Italy8",1);
        PlayerPrefs.SetInt("Italy9",1);
        PlayerPrefs.SetInt("Italy10",1);

    }

}
