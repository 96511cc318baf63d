/*
 * Runs a memory game of six card pairs laid out on twelve UI buttons, then the door and next-level
 * step. The public Card methods flip one card face up and append its digit to CheckString. Each
 * frame, Update reads that string: a pair of equal digits removes both cards 0.2 s later, and
 * unequal digits flip every card back. When all twelve buttons are inactive, the level is won,
 * OpenDoors is set and the door click opens the doors. A later click on NextLevel then saves
 * progress and loads JapanLevel2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Japan1Controll:MonoBehaviour,ILevelControll
{
    /// <summary>
    /// Holds the digits of the face-up cards in click order. It starts as null, and string
    /// concatenation treats null as empty, so the first pick gives a one-character string such as
    /// "3".
    /// </summary>
    string CheckString;
    Button Card1Button, Card1CloneButton;
    Button Card2Button, Card2CloneButton;
    Button Card3Button, Card3CloneButton;
    Button Card4Button, Card4CloneButton;
    Button Card5Button, Card5CloneButton;
    Button Card6Button, Card6CloneButton;
    /// <summary>
    /// Used in ClearString to turn every card face down; Start loads it with the six face sprites.
    /// </summary>
    Sprite Back;
    Sprite Card1Sprite, Card2Sprite, Card3Sprite, Card4Sprite, Card5Sprite, Card6Sprite;
    public bool OpenDoors;
    Animator _animDoors;
    GameObject Doors;
    GameObject NextLevel;
    GameObject Arrow;
    AudioClip LevelFinish,CardPick,JapanDoor;
    AudioSource JapanMainSource;
    public void GoNext()
    {
        // Stores 1 under the key Japan1 before loading JapanLevel2.
        PlayerPrefs.SetInt("Japan1", 1);
        SceneManager.LoadScene("JapanLevel2");
    }
    void Start()
    {
        JapanDoor = Resources.Load<AudioClip>("Audio/Sound/Japan/JapanDoor");
        CardPick = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        JapanMainSource = GameObject.Find("JapanMainSource").GetComponent<AudioSource>();
        Back = Resources.Load<Sprite>("JapanScene/Level1/CardBack");
        Card1Sprite = Resources.Load<Sprite>("JapanScene/Level1/Card1");
        Card2Sprite = Resources.Load<Sprite>("JapanScene/Level1/Card2");
        Card3Sprite = Resources.Load<Sprite>("JapanScene/Level1/Card3");
        Card4Sprite = Resources.Load<Sprite>("JapanScene/Level1/Card4");
        Card5Sprite = Resources.Load<Sprite>("JapanScene/Level1/Card5");
        Card6Sprite = Resources.Load<Sprite>("JapanScene/Level1/Card6");

        Card1Button = GameObject.Find("Card1Button").GetComponent<Button>();
        Card2Button = GameObject.Find("Card2Button").GetComponent<Button>();
        Card3Button = GameObject.Find("Card3Button").GetComponent<Button>();
        Card4Button = GameObject.Find("Card4Button").GetComponent<Button>();
        Card5Button = GameObject.Find("Card5Button").GetComponent<Button>();
        Card6Button = GameObject.Find("Card6Button").GetComponent<Button>();
        Card1CloneButton = GameObject.Find("Card1CloneButton").GetComponent<Button>();
        Card2CloneButton = GameObject.Find("Card2CloneButton").GetComponent<Button>();
        Card3CloneButton = GameObject.Find("Card3CloneButton").GetComponent<Button>();
        Card4CloneButton = GameObject.Find("Card4CloneButton").GetComponent<Button>();
        Card5CloneButton = GameObject.Find("Card5CloneButton").GetComponent<Button>();
        Card6CloneButton = GameObject.Find("Card6CloneButton").GetComponent<Button>();
        NextLevel = GameObject.Find("NextLevel");
        // The Animator and the SpriteRenderer used for the door click sit on the same Doors
        // object.
        _animDoors = GameObject.Find("Doors").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);
    }

    void Update()
    {
        Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        bool thisDoors = Doors.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        if (thisDoors == true && OpenDoors == true && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            JapanMainSource.clip = JapanDoor;
            JapanMainSource.Play();
            _animDoors.SetBool("_doorsOpen", true);
            Arrow.SetActive(true);
            Invoke("NextLevelPos", 1f);
        }
        bool thisNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mousePos);
        if (thisNextLevel == true && Time.timeScale == 1f && Input.GetMouseButtonDown(0))
        {
            GoNext();
        }
        // Wins only when every one of the twelve buttons is inactive, that is, once all six pairs
        // have been removed.
        if (Card1Button.gameObject.activeInHierarchy == false &&
             Card2Button.gameObject.activeInHierarchy == false &&
              Card3Button.gameObject.activeInHierarchy == false &&
               Card4Button.gameObject.activeInHierarchy == false &&
                Card5Button.gameObject.activeInHierarchy == false &&
                 Card6Button.gameObject.activeInHierarchy == false &&
                 Card1CloneButton.gameObject.activeInHierarchy == false &&
                  Card2CloneButton.gameObject.activeInHierarchy == false &&
                   Card3CloneButton.gameObject.activeInHierarchy == false &&
                    Card4CloneButton.gameObject.activeInHierarchy == false &&
                     Card5CloneButton.gameObject.activeInHierarchy == false &&
                      Card6CloneButton.gameObject.activeInHierarchy == false)
        {
            OpenDoors = true;
            JapanMainSource.clip = LevelFinish;
            JapanMainSource.Play();
            // Card1Button is moved to x = -100 and turned back on. The all-inactive test is then
            // false from the next frame, so the finish sound and OpenDoors happen once.
            Card1Button.transform.position = new Vector2(-100f, 0f);
            Card1Button.gameObject.SetActive(true);
        }
        // Update runs every frame during the 0.2 s delay, so this call is scheduled again each
        // frame until the first run empties CheckString.
        if (CheckString == "11")
        {
            Invoke("OffCard1Card1Clone", 0.2f);
        }
        // Lists every pair of unequal digits starting with 1. For example, "13" waits 0.2 s so
        // both faces can be seen, then ClearString turns all cards face down.
        if (CheckString == "12" ||
             CheckString == "13" ||
              CheckString == "14" ||
               CheckString == "15" ||
                CheckString == "16")
        {
            Invoke("ClearString", 0.2f);
        }
        if (CheckString == "22")
        {
            Invoke("OffCard2Card2Clone", 0.2f);
        }
        if (CheckString == "21" ||
             CheckString == "23" ||
              CheckString == "24" ||
               CheckString == "25" ||
                CheckString == "26")
        {
            Invoke("ClearString", 0.2f);
        }
        if (CheckString == "33")
        {
            Invoke("OffCard3Card3Clone", 0.2f);
        }
        if (CheckString == "31" ||
             CheckString == "32" ||
              CheckString == "34" ||
               CheckString == "35" ||
                CheckString == "36")
        {
            Invoke("ClearString", 0.2f);
        }
        if (CheckString == "44")
        {
            Invoke("OffCard4Card4Clone", 0.2f);
        }
        if (CheckString == "41" ||
            CheckString == "42" ||
              CheckString == "43" ||
               CheckString == "45" ||
                CheckString == "46")
        {
            Invoke("ClearString", 0.2f);
        }
        if (CheckString == "55")
        {
            Invoke("OffCard5Card5Clone", 0.2f);
        }
        if (CheckString == "51" ||
             CheckString == "52" ||
              CheckString == "53" ||
               CheckString == "54" ||
                CheckString == "56")
        {
            Invoke("ClearString", 0.2f);
        }
        if (CheckString == "66")
        {
            Invoke("OffCard6Card6Clone", 0.2f);
        }
        if (CheckString == "61" ||
             CheckString == "62" ||
              CheckString == "63" ||
               CheckString == "64" ||
                CheckString == "65")
        {
            Invoke("ClearString", 0.2f);
        }
    }

    void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0f, 0f);
    }
    void ClearString()
    {
        // Flips all twelve buttons back, including ones already turned off, so cleared pairs need
        // no special case.
        CheckString = string.Empty;
        Card1Button.image.sprite = Back;
        Card2Button.image.sprite = Back;
        Card3Button.image.sprite = Back;
        Card4Button.image.sprite = Back;
        Card5Button.image.sprite = Back;
        Card6Button.image.sprite = Back;
        Card1CloneButton.image.sprite = Back;
        Card2CloneButton.image.sprite = Back;
        Card3CloneButton.image.sprite = Back;
        Card4CloneButton.image.sprite = Back;
        Card5CloneButton.image.sprite = Back;
        Card6CloneButton.image.sprite = Back;
    }
    void OffCard1Card1Clone()
    {
        // Emptying the string first stops Update from matching the same pair again once the cards
        // are gone.
        CheckString = string.Empty;
        Card1CloneButton.gameObject.SetActive(false);
        Card1Button.gameObject.SetActive(false);
    }
    void OffCard2Card2Clone()
    {
        CheckString = string.Empty;
        Card2CloneButton.gameObject.SetActive(false);
        Card2Button.gameObject.SetActive(false);
    }
    void OffCard3Card3Clone()
    {
        CheckString = string.Empty;
        Card3Button.gameObject.SetActive(false);
        Card3CloneButton.gameObject.SetActive(false);
    }
    void OffCard4Card4Clone()
    {
        CheckString = string.Empty;
        Card4Button.gameObject.SetActive(false);
        Card4CloneButton.gameObject.SetActive(false);
    }
    void OffCard5Card5Clone()
    {
        CheckString = string.Empty;
        Card5Button.gameObject.SetActive(false);
        Card5CloneButton.gameObject.SetActive(false);
    }
    void OffCard6Card6Clone()
    {
        CheckString = string.Empty;
        Card6Button.gameObject.SetActive(false);
        Card6CloneButton.gameObject.SetActive(false);
    }
    /// <summary>
    /// Ignores a card that already shows its face. Without this check, clicking Card1 twice would
    /// build "11" and remove the pair with only one card seen.
    /// </summary>
    public void Card1()
    {
        if (Card1Button.image.sprite == Card1Sprite) return;
        JapanMainSource.clip = CardPick;
        JapanMainSource.Play();
        // Adding an int to a string appends its decimal digit, so this adds the character "1".
        CheckString += 1;
        Card1Button.image.sprite = Card1Sprite;
    }
    public void Card1Clone()
    {
        // The clone button shares Card1Sprite and the digit 1; this is what lets a Card1 and
        // Card1Clone pick match as "11".
        if (Card1CloneButton.image.sprite == Card1Sprite) return;
        JapanMainSource.clip = CardPick;
        JapanMainSource.Play();
        CheckString += 1;
        Card1CloneButton.image.sprite = Card1Sprite;
    }
    public void Card2()
    {
        if (Card2Button.image.sprite == Card2Sprite) return;
        JapanMainSource.clip = CardPick;
        JapanMainSource.Play();
        // Every card from 2 to 6 follows the same pattern as Card1: a guard on its own face
        // sprite, then its digit.
        CheckString += 2;
        Card2Button.image.sprite = Card2Sprite;
    }
    public void Card2Clone()
    {
        if (Card2CloneButton.image.sprite == Card2Sprite) return;
        JapanMainSource.clip = CardPick;
        JapanMainSource.Play();
        CheckString += 2;
        Card2CloneButton.image.sprite = Card2Sprite;
    }
    public void Card3()
    {
        if (Card3Button.image.sprite == Card3Sprite) return;
        JapanMainSource.clip = CardPick;
        JapanMainSource.Play();
        CheckString += 3;
        Card3Button.image.sprite = Card3Sprite;
    }
    public void Card3Clone()
    {
        if (Card3CloneButton.image.sprite == Card3Sprite) return;
        JapanMainSource.clip = CardPick;
        JapanMainSource.Play();
        CheckString += 3;
        Card3CloneButton.image.sprite = Card3Sprite;
    }
    public void Card4()
    {
        if (Card4Button.image.sprite == Card4Sprite) return;
        JapanMainSource.clip = CardPick;
        JapanMainSource.Play();
        // The pair methods clear CheckString before deactivating the buttons, so the next picks
        // start a fresh two-digit string.
        CheckString += 4;
        Card4Button.image.sprite = Card4Sprite;
    }
    public void Card4Clone()
    {
        if (Card4CloneButton.image.sprite == Card4Sprite) return;
        JapanMainSource.clip = CardPick;
        JapanMainSource.Play();
        CheckString += 4;
        Card4CloneButton.image.sprite = Card4Sprite;
    }
    public void Card5()
    {
        if (Card5Button.image.sprite == Card5Sprite) return;
        JapanMainSource.clip = CardPick;
        JapanMainSource.Play();
        CheckString += 5;
        Card5Button.image.sprite = Card5Sprite;
    }
    public void Card5Clone()
    {
        if (Card5CloneButton.image.sprite == Card5Sprite) return;
        JapanMainSource.clip = CardPick;
        JapanMainSource.Play();
        CheckString += 5;
        Card5CloneButton.image.sprite = Card5Sprite;
    }
    public void Card6()
    {
        if (Card6Button.image.sprite == Card6Sprite) return;
        JapanMainSource.clip = CardPick;
        JapanMainSource.Play();
        CheckString += 6;
        Card6Button.image.sprite = Card6Sprite;
    }
    public void Card6Clone()
    {
        if (Card6CloneButton.image.sprite == Card6Sprite) return;
        JapanMainSource.clip = CardPick;
        JapanMainSource.Play();
        // Digits run only from 1 to 6, so every two-pick string is caught by one of the match or
        // mismatch checks in Update.
        CheckString += 6;
        Card6CloneButton.image.sprite = Card6Sprite;
    }
}
