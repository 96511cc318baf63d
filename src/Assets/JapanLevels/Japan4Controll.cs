/*
 * Runs a sixteen-button ordering puzzle in which CountNumber holds the number of the next button
 * the player must press. A correct InputN call turns its button green and advances the count. A
 * wrong call turns it red, drops the count back to 2 and clears the board. Pressing Button16 at
 * the right time plays the finish clip, hides BodyGO and sets OpenDoors. Update polls the mouse
 * each frame: a click on the doors while OpenDoors is set opens them, and one second later
 * NextLevel moves to the origin, where a click calls GoNext.
 */
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine;

public class Japan4Controll : MonoBehaviour, ILevelControll
{
    /// <summary>
    /// Number of the next button that counts as correct. It starts at 2 and rises by one per
    /// correct press. Any wrong press on Button2 to Button16 returns it to 2, and it ends at 18
    /// after Button16 succeeds.
    /// </summary>
    int CountNumber;
    Button Button1;
    /// <summary>
    /// Each button has three sprites: Green for a correct press, Red for a wrong one, and None for
    /// the cleared look set by a reset.
    /// </summary>
    Sprite Button1Green;
    Sprite Button1Red;
    Sprite Button1None;
    Button Button2;
    Sprite Button2Green;
    Sprite Button2Red;
    Sprite Button2None;
    Button Button3;
    Sprite Button3Green;
    Sprite Button3Red;
    Sprite Button3None;
    Button Button4;
    Sprite Button4Green;
    Sprite Button4Red;
    Sprite Button4None;
    Button Button5;
    Sprite Button5Green;
    Sprite Button5Red;
    Sprite Button5None;
    Button Button6;
    Sprite Button6Green;
    Sprite Button6Red;
    Sprite Button6None;
    Button Button7;
    Sprite Button7Green;
    Sprite Button7Red;
    Sprite Button7None;
    Button Button8;
    Sprite Button8Green;
    Sprite Button8Red;
    Sprite Button8None;
    Button Button9;
    Sprite Button9Green;
    Sprite Button9Red;
    Sprite Button9None;
    Button Button10;
    Sprite Button10Green;
    Sprite Button10Red;
    Sprite Button10None;
    Button Button11;
    Sprite Button11Green;
    Sprite Button11Red;
    Sprite Button11None;
    Button Button12;
    Sprite Button12Green;
    Sprite Button12Red;
    Sprite Button12None;
    Button Button13;
    Sprite Button13Green;
    Sprite Button13Red;
    Sprite Button13None;
    Button Button14;
    Sprite Button14Green;
    Sprite Button14Red;
    Sprite Button14None;
    Button Button15;
    Sprite Button15Green;
    Sprite Button15Red;
    Sprite Button15None;
    Button Button16;
    Sprite Button16Green;
    Sprite Button16Red;
    Sprite Button16None;
    /// <summary>
    /// Set only by a correct Button16 press within this class. While it is true, a click on the
    /// Doors sprite starts the exit sequence in Update.
    /// </summary>
    public bool OpenDoors;
    Animator _animDoors;
    GameObject Doors;
    GameObject NextLevel;
    GameObject Arrow;
    Image BodyGO;
    AudioClip PickItem;
    AudioClip LevelFinish;
    AudioSource JapanMainSource;
    AudioClip JapanDoor;
    /// <summary>
    /// Stores 1 under the Japan4 key in PlayerPrefs, then loads the JapanLevel5 scene.
    /// </summary>
    public void GoNext()
    {
        PlayerPrefs.SetInt("Japan4", 1);
        SceneManager.LoadScene("JapanLevel5");
    }
    /// <summary>
    /// Looks up every scene object by name. GameObject.Find only returns active objects, so
    /// JapanMainSource, NextLevel, Doors, Arrow, BodyGO and Button1 to Button16 must exist and be
    /// active here, or the chained GetComponent or SetActive call throws.
    /// </summary>
    void Start()
    {
        JapanDoor = Resources.Load<AudioClip>("Audio/Sound/Japan/JapanDoor");
        PickItem = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        JapanMainSource = GameObject.Find("JapanMainSource").GetComponent<AudioSource>();
        NextLevel = GameObject.Find("NextLevel");
        // Doors is looked up twice: once to reach its Animator, and once to keep the object for
        // the bounds test in Update.
        _animDoors = GameObject.Find("Doors").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        // Arrow stays hidden until the doors are clicked open.
        Arrow.SetActive(false);
        BodyGO = GameObject.Find("BodyGO").GetComponent<Image>();
        // Starting at 2 rather than 1 makes Button2 the first expected press, while Update keeps
        // Button1 green on its own.
        CountNumber = 2;
        Button1 = GameObject.Find("Button1").GetComponent<Button>();
        Button2 = GameObject.Find("Button2").GetComponent<Button>();
        Button3 = GameObject.Find("Button3").GetComponent<Button>();
        Button4 = GameObject.Find("Button4").GetComponent<Button>();
        Button5 = GameObject.Find("Button5").GetComponent<Button>();
        Button6 = GameObject.Find("Button6").GetComponent<Button>();
        Button7 = GameObject.Find("Button7").GetComponent<Button>();
        Button8 = GameObject.Find("Button8").GetComponent<Button>();
        Button9 = GameObject.Find("Button9").GetComponent<Button>();
        Button10 = GameObject.Find("Button10").GetComponent<Button>();
        Button11 = GameObject.Find("Button11").GetComponent<Button>();
        Button12 = GameObject.Find("Button12").GetComponent<Button>();
        Button13 = GameObject.Find("Button13").GetComponent<Button>();
        Button14 = GameObject.Find("Button14").GetComponent<Button>();
        Button15 = GameObject.Find("Button15").GetComponent<Button>();
        Button16 = GameObject.Find("Button16").GetComponent<Button>();
        // Buttons share sprite sets: Button2 and Button11 use the 3 images, Button4 and Button8
        // the 2 images, Button16 the Key images, and all others the 1 images. Resources.Load
        // returns null for a path it cannot find, which would leave that button without a sprite.
        Button1Green = Resources.Load<Sprite>("JapanScene/Level4/1Green");
        Button1Red = Resources.Load<Sprite>("JapanScene/Level4/1Red");
        Button1None = Resources.Load<Sprite>("JapanScene/Level4/1None");
        Button2Green = Resources.Load<Sprite>("JapanScene/Level4/3Green");
        Button2Red = Resources.Load<Sprite>("JapanScene/Level4/3Red");
        Button2None = Resources.Load<Sprite>("JapanScene/Level4/3None");
        Button3Green = Resources.Load<Sprite>("JapanScene/Level4/1Green");
        Button3Red = Resources.Load<Sprite>("JapanScene/Level4/1Red");
        Button3None = Resources.Load<Sprite>("JapanScene/Level4/1None");
        Button4Green = Resources.Load<Sprite>("JapanScene/Level4/2Green");
        Button4Red = Resources.Load<Sprite>("JapanScene/Level4/2Red");
        Button4None = Resources.Load<Sprite>("JapanScene/Level4/2None");
        Button5Green = Resources.Load<Sprite>("JapanScene/Level4/1Green");
        Button5Red = Resources.Load<Sprite>("JapanScene/Level4/1Red");
        Button5None = Resources.Load<Sprite>("JapanScene/Level4/1None");
        Button6Green = Resources.Load<Sprite>("JapanScene/Level4/1Green");
        Button6Red = Resources.Load<Sprite>("JapanScene/Level4/1Red");
        Button6None = Resources.Load<Sprite>("JapanScene/Level4/1None");
        Button7Green = Resources.Load<Sprite>("JapanScene/Level4/1Green");
        Button7Red = Resources.Load<Sprite>("JapanScene/Level4/1Red");
        Button7None = Resources.Load<Sprite>("JapanScene/Level4/1None");
        Button8Green = Resources.Load<Sprite>("JapanScene/Level4/2Green");
        Button8Red = Resources.Load<Sprite>("JapanScene/Level4/2Red");
        Button8None = Resources.Load<Sprite>("JapanScene/Level4/2None");
        Button9Green = Resources.Load<Sprite>("JapanScene/Level4/1Green");
        Button9Red = Resources.Load<Sprite>("JapanScene/Level4/1Red");
        Button9None = Resources.Load<Sprite>("JapanScene/Level4/1None");
        Button10Green = Resources.Load<Sprite>("JapanScene/Level4/1Green");
        Button10Red = Resources.Load<Sprite>("JapanScene/Level4/1Red");
        Button10None = Resources.Load<Sprite>("JapanScene/Level4/1None");
        Button11Green = Resources.Load<Sprite>("JapanScene/Level4/3Green");
        Button11Red = Resources.Load<Sprite>("JapanScene/Level4/3Red");
        Button11None = Resources.Load<Sprite>("JapanScene/Level4/3None");
        Button12Green = Resources.Load<Sprite>("JapanScene/Level4/1Green");
        Button12Red = Resources.Load<Sprite>("JapanScene/Level4/1Red");
        Button12None = Resources.Load<Sprite>("JapanScene/Level4/1None");
        Button13Green = Resources.Load<Sprite>("JapanScene/Level4/1Green");
        Button13Red = Resources.Load<Sprite>("JapanScene/Level4/1Red");
        Button13None = Resources.Load<Sprite>("JapanScene/Level4/1None");
        Button14Green = Resources.Load<Sprite>("JapanScene/Level4/1Green");
        Button14Red = Resources.Load<Sprite>("JapanScene/Level4/1Red");
        Button14None = Resources.Load<Sprite>("JapanScene/Level4/1None");
        Button15Green = Resources.Load<Sprite>("JapanScene/Level4/1Green");
        Button15Red = Resources.Load<Sprite>("JapanScene/Level4/1Red");
        Button15None = Resources.Load<Sprite>("JapanScene/Level4/1None");
        Button16Green = Resources.Load<Sprite>("JapanScene/Level4/KeyGreen");
        Button16Red = Resources.Load<Sprite>("JapanScene/Level4/KeyRed");
        Button16None = Resources.Load<Sprite>("JapanScene/Level4/KeyNone");
    }
    /// <summary>
    /// Every frame, Button1 is forced back to green, overriding any red or green Input1 set. The
    /// mouse position is then converted to world space, dropping z in the Vector2 conversion, and
    /// tested against the door and next-level sprite bounds.
    /// </summary>
    void Update()
    {
        //Start First Button Sprite. And Use For Any Position Button
        Button1.image.sprite = Button1Green;
        //Open Doors
        Vector2 v2Mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // A click here does nothing until Input16 sets OpenDoors. Each later click replays the
        // door clip and queues another NextLevelPos call.
        if (Doors.GetComponent<SpriteRenderer>().bounds.Contains(v2Mouse))
        {
            if (OpenDoors == true)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    JapanMainSource.clip = JapanDoor;
                    JapanMainSource.Play();
                    _animDoors.SetBool("_doorsOpen", true);
                    Arrow.SetActive(true);
                    // Invoke finds NextLevelPos by its name string, so renaming that method stops
                    // NextLevel from moving without any compile error. The one-second delay lets
                    // the door animation run first.
                    Invoke("NextLevelPos", 1);
                }
            }
        }
        //NextLevel
        if (NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(v2Mouse))
        {
            // This check does not look at OpenDoors. It passes only when NextLevel's bounds cover
            // the cursor, which NextLevelPos arranges by moving it.
            if (Input.GetMouseButtonDown(0))
            {
                GoNext();
            }
        }
    }
    void NextLevelPos()
    {
        // Places NextLevel at world (0, 0) so its bounds test in Update can succeed there.
        NextLevel.transform.position = new Vector2(0, 0);
    }
    //The Level Code Begin Here......

    public void Input1()
    {
        // Every InputN plays PickItem first, whatever the outcome. For Button1, a press while
        // CountNumber is 1 sets it to 2; any other press sets it to 1 and clears Button2 to
        // Button16 at once, without the 0.2 second delay. Example: from the start value 2, one
        // press gives 1 and a second press gives 2.
        JapanMainSource.clip = PickItem;
        JapanMainSource.Play();
        if (CountNumber == 1)
        {
            Button1.image.sprite = Button1Green;
            CountNumber++;
        }
        else if (CountNumber != 1)
        {
            Button1.image.sprite = Button1Red;
            CountNumber = 1;
            Button2.image.sprite = Button2None;
            Button3.image.sprite = Button3None;
            Button4.image.sprite = Button4None;
            Button5.image.sprite = Button5None;
            Button6.image.sprite = Button6None;
            Button7.image.sprite = Button7None;
            Button8.image.sprite = Button8None;
            Button9.image.sprite = Button9None;
            Button10.image.sprite = Button10None;
            Button11.image.sprite = Button11None;
            Button12.image.sprite = Button12None;
            Button13.image.sprite = Button13None;
            Button14.image.sprite = Button14None;
            Button15.image.sprite = Button15None;
            Button16.image.sprite = Button16None;
        }
    }
    /// <summary>
    /// This is the pattern Input2 to Input15 share. With CountNumber at 2, pressing Button2 turns
    /// it green and makes the count 3. Pressing Button3 first instead turns Button3 red, keeps the
    /// count at 2 and clears the board 0.2 seconds later.
    /// </summary>
    public void Input2()
    {

        JapanMainSource.clip = PickItem;
        JapanMainSource.Play();
        if (CountNumber == 2)
        {
            Button2.image.sprite = Button2Green;
            CountNumber++;
        }
        else if (CountNumber != 2)
        {
            Button2.image.sprite = Button2Red;
            CountNumber = 2;
            // The delay leaves the red sprite visible briefly. A correct press made within that
            // window still advances CountNumber, but its green sprite is replaced by None when
            // AllButtonNone fires.
            Invoke("AllButtonNone", 0.2f);
        }
    }
    public void Input3()
    {
        JapanMainSource.clip = PickItem;
        JapanMainSource.Play();
        if (CountNumber == 3)
        {
            Button3.image.sprite = Button3Green;
            CountNumber++;
        }
        else if (CountNumber != 3)
        {
            Button3.image.sprite = Button3Red;
            // Every wrong press resets to 2, not to its own number, so the sequence always
            // restarts from Button2.
            CountNumber = 2;
            Invoke("AllButtonNone", 0.2f);
        }
    }
    public void Input4()
    {
        JapanMainSource.clip = PickItem;
        JapanMainSource.Play();
        if (CountNumber == 4)
        {
            Button4.image.sprite = Button4Green;
            CountNumber++;
        }
        else if (CountNumber != 4)
        {
            Button4.image.sprite = Button4Red;
            CountNumber = 2;
            Invoke("AllButtonNone", 0.2f);
        }
    }
    public void Input5()
    {
        JapanMainSource.clip = PickItem;
        JapanMainSource.Play();
        if (CountNumber == 5)
        {
            Button5.image.sprite = Button5Green;
            CountNumber++;
        }
        else if (CountNumber != 5)
        {
            Button5.image.sprite = Button5Red;
            CountNumber = 2;
            Invoke("AllButtonNone", 0.2f);
        }
    }
    public void Input6()
    {
        JapanMainSource.clip = PickItem;
        JapanMainSource.Play();
        if (CountNumber == 6)
        {
            Button6.image.sprite = Button6Green;
            CountNumber++;
        }
        else if (CountNumber != 6)
        {
            Button6.image.sprite = Button6Red;
            CountNumber = 2;
            Invoke("AllButtonNone", 0.2f);
        }
    }
    public void Input7()
    {
        JapanMainSource.clip = PickItem;
        JapanMainSource.Play();
        if (CountNumber == 7)
        {
            Button7.image.sprite = Button7Green;
            CountNumber++;
        }
        else if (CountNumber != 7)
        {
            Button7.image.sprite = Button7Red;
            CountNumber = 2;
            Invoke("AllButtonNone", 0.2f);
        }
    }
    public void Input8()
    {
        JapanMainSource.clip = PickItem;
        JapanMainSource.Play();
        if (CountNumber == 8)
        {
            Button8.image.sprite = Button8Green;
            CountNumber++;
        }
        else if (CountNumber != 8)
        {
            Button8.image.sprite = Button8Red;
            CountNumber = 2;
            Invoke("AllButtonNone", 0.2f);
        }
    }
       public void Input9()
    {
        // Same rule as the other inputs: only a count of exactly 9 advances, here to 10.
        JapanMainSource.clip = PickItem;
        JapanMainSource.Play();
        if (CountNumber == 9)
        {
            Button9.image.sprite = Button9Green;
            CountNumber++;
        }
        else if (CountNumber != 9)
        {
            Button9.image.sprite = Button9Red;
            CountNumber = 2;
            Invoke("AllButtonNone", 0.2f);
        }
    }
    public void Input10()
    {
        JapanMainSource.clip = PickItem;
        JapanMainSource.Play();
        if (CountNumber == 10)
        {
            Button10.image.sprite = Button10Green;
            CountNumber++;
        }
        else if (CountNumber != 10)
        {
            Button10.image.sprite = Button10Red;
            CountNumber = 2;
            Invoke("AllButtonNone", 0.2f);
        }
    }
    public void Input11()
    {
        JapanMainSource.clip = PickItem;
        JapanMainSource.Play();
        if (CountNumber == 11)
        {
            Button11.image.sprite = Button11Green;
            CountNumber++;
        }
        else if (CountNumber != 11)
        {
            Button11.image.sprite = Button11Red;
            CountNumber = 2;
            Invoke("AllButtonNone", 0.2f);
        }
    }
    public void Input12()
    {
        JapanMainSource.clip = PickItem;
        JapanMainSource.Play();
        if (CountNumber == 12)
        {
            Button12.image.sprite = Button12Green;
            CountNumber++;
        }
        else if (CountNumber != 12)
        {
            Button12.image.sprite = Button12Red;
            CountNumber = 2;
            Invoke("AllButtonNone", 0.2f);
        }
    }
    public void Input13()
    {
        JapanMainSource.clip = PickItem;
        JapanMainSource.Play();
        if (CountNumber == 13)
        {
            Button13.image.sprite = Button13Green;
            CountNumber++;
        }
        else if (CountNumber != 13)
        {
            Button13.image.sprite = Button13Red;
            CountNumber = 2;
            Invoke("AllButtonNone", 0.2f);
        }
    }
    public void Input14()
    {
        JapanMainSource.clip = PickItem;
        JapanMainSource.Play();
        if (CountNumber == 14)
        {
            Button14.image.sprite = Button14Green;
            CountNumber++;
        }
        else if (CountNumber != 14)
        {
            Button14.image.sprite = Button14Red;
            CountNumber = 2;
            Invoke("AllButtonNone", 0.2f);
        }
    }
    public void Input15()
    {
        JapanMainSource.clip = PickItem;
        JapanMainSource.Play();
        if (CountNumber == 15)
        {
            Button15.image.sprite = Button15Green;
            CountNumber++;
        }
        else if (CountNumber != 15)
        {
            Button15.image.sprite = Button15Red;
            CountNumber = 2;
            Invoke("AllButtonNone", 0.2f);
        }
    }
      /// <summary>
      /// Only a press while CountNumber is 16 finishes the puzzle, which requires Button2 to
      /// Button15 to have been pressed in order since the last reset.
      /// </summary>
      public void Input16()
    {
        JapanMainSource.clip = PickItem;
        JapanMainSource.Play();
        if (CountNumber == 16)
        {
            // Setting the clip again right after PickItem started means only LevelFinish is heard
            // from this source.
            JapanMainSource.clip = LevelFinish;
            JapanMainSource.Play();
            // CountNumber ends at 18, set to 17 and then incremented. A later press on Button2 to
            // Button16 therefore counts as wrong, resetting the count to 2 and clearing the
            // sprites, but OpenDoors stays true.
            CountNumber = 17;
            Button16.image.sprite = Button16Green;
              CountNumber++;
              OpenDoors = true;
            // Deactivates the GameObject that carries the BodyGO Image.
            BodyGO.gameObject.SetActive(false);
        }
        else if (CountNumber != 16)
        {
            Button16.image.sprite = Button16Red;
            CountNumber = 2;
            Invoke("AllButtonNone", 0.2f);
        }
    }
    /// <summary>
    /// Reached only through Invoke by name. It resets Button2 to Button16 and leaves Button1 alone,
    /// since Update repaints Button1 green every frame.
    /// </summary>
    void AllButtonNone()
    {
        Button2.image.sprite = Button2None;
        Button3.image.sprite = Button3None;
        Button4.image.sprite = Button4None;
        Button5.image.sprite = Button5None;
        Button6.image.sprite = Button6None;
        Button7.image.sprite = Button7None;
        Button8.image.sprite = Button8None;
        Button9.image.sprite = Button9None;
        Button10.image.sprite = Button10None;
        Button11.image.sprite = Button11None;
        Button12.image.sprite = Button12None;
        Button13.image.sprite = Button13None;
        Button14.image.sprite = Button14None;
        Button15.image.sprite = Button15None;
        Button16.image.sprite = Button16None;
    }
}
