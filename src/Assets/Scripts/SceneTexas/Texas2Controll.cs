/*
 * Runs a level where the player picks up a revolver and a bullet, then shoots all eight bottles to
 * unlock the exit. Start caches scene objects and clips by name and hides the inventory icons.
 * Update hit-tests the cursor against each sprite's bounds on left clicks. Each pick-up plays a
 * click sound and, after one second, swaps the scene object for its icon. Once both scene objects
 * are inactive, Shoot is set and bottle clicks count. When no bottle is active, OpenDoors is
 * raised once and the table disappears half a second later. A door click then opens the doors, the
 * exit sprite moves to the origin a second later, and clicking it saves completion and loads the
 * next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Texas2Controll : MonoBehaviour, ILevelControll
{
    private GameObject Revolver;
    private Animator _animRevoler;

    private GameObject Bullet;
    private Animator _animBullet;

    /// <summary>
    /// Stays false until both the revolver and bullet objects have been deactivated, and nothing in
    /// this class sets it back to false.
    /// </summary>
    private bool Shoot;

    private GameObject RevolverItem;
    private Animator _animRevolverItem;
    private GameObject BulletItem;

    private GameObject Bottle1;
    private GameObject Bottle2;
    private GameObject Bottle3;
    private GameObject Bottle4;
    private GameObject Bottle5;
    private GameObject Bottle6;
    private GameObject Bottle7;
    private GameObject Bottle8;
    private GameObject Table;

    /// <summary>
    /// Public, but in this class it is raised only by the all-bottles check, which also uses it as
    /// a once-only guard.
    /// </summary>
    public bool OpenDoors;

    private Animator _animDoorLeft;
    private Animator _animDoorRight;
    private GameObject Doors;

    private GameObject NextLevel;
    private GameObject Arrow;

    private AudioSource TexasSource;
    private AudioSource TexasDoorSource;
    private AudioClip LevelFinish;
    private AudioClip TexasDoor;
    private AudioClip RevolverShoot;
    private AudioClip CrashBottle;
    private AudioClip MenuButton;

    public void GoNext()
    {
        PlayerPrefs.SetInt("Texas2", 1);
        SceneManager.LoadScene("TexasScene3");
    }


    void Start()
    {
        TexasSource = GameObject.Find("TexasSource").GetComponent<AudioSource>();
        TexasDoorSource = GameObject.Find("TexasDoorSource").GetComponent<AudioSource>();

        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        TexasDoor = Resources.Load<AudioClip>("Audio/Sound/Texas/TexasDoor");
        RevolverShoot = Resources.Load<AudioClip>("Audio/Sound/Texas/ShootRevolverAndCrushBottle");
        MenuButton = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");

        NextLevel = GameObject.Find("NextLevel");
        _animDoorLeft = GameObject.Find("LeftDoor").GetComponent<Animator>();
        _animDoorRight = GameObject.Find("RightDoor").GetComponent<Animator>();
        Doors = GameObject.Find("Doors");
        Arrow = GameObject.Find("Arrow");
        Arrow.SetActive(false);
        Table = GameObject.Find("Table");
        Bottle1 = GameObject.Find("Bottle1");
        Bottle2 = GameObject.Find("Bottle2");
        Bottle3 = GameObject.Find("Bottle3");
        Bottle4 = GameObject.Find("Bottle4");
        Bottle5 = GameObject.Find("Bottle5");
        Bottle6 = GameObject.Find("Bottle6");
        Bottle7 = GameObject.Find("Bottle7");
        Bottle8 = GameObject.Find("Bottle8");
        Revolver = GameObject.Find("Revolver");
        Bullet = GameObject.Find("Bullet");
        _animRevoler = GameObject.Find("Revolver").GetComponent<Animator>();
        _animBullet = GameObject.Find("Bullet").GetComponent<Animator>();
        RevolverItem = GameObject.Find("RevolverItem");
        _animRevolverItem = GameObject.Find("RevolverItem").GetComponent<Animator>();
        BulletItem = GameObject.Find("BulletItem");
        // Both icons are found while still active and then hidden, since GameObject.Find cannot
        // locate inactive objects later.
        RevolverItem.SetActive(false);
        BulletItem.SetActive(false);
    }

    void Update()
    {
        Vector2 mpos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // These bounds tests run every frame, even for objects already deactivated; the move to x
        // -1000 on removal keeps their bounds away from the cursor.
        bool onRevolver = Revolver.GetComponent<SpriteRenderer>().bounds.Contains(mpos);
        bool onBullet = Bullet.GetComponent<SpriteRenderer>().bounds.Contains(mpos);


        bool onBottle1 = Bottle1.GetComponent<SpriteRenderer>().bounds.Contains(mpos);
        bool onBottle2 = Bottle2.GetComponent<SpriteRenderer>().bounds.Contains(mpos);
        bool onBottle3 = Bottle3.GetComponent<SpriteRenderer>().bounds.Contains(mpos);
        bool onBottle4 = Bottle4.GetComponent<SpriteRenderer>().bounds.Contains(mpos);
        bool onBottle5 = Bottle5.GetComponent<SpriteRenderer>().bounds.Contains(mpos);
        bool onBottle6 = Bottle6.GetComponent<SpriteRenderer>().bounds.Contains(mpos);
        bool onBottle7 = Bottle7.GetComponent<SpriteRenderer>().bounds.Contains(mpos);
        bool onBottle8 = Bottle8.GetComponent<SpriteRenderer>().bounds.Contains(mpos);

        if (onRevolver && Input.GetMouseButtonDown(0))
        {
            TexasSource.clip = MenuButton;
            TexasSource.Play();
            _animRevoler.SetBool("_pickrevolver", true);
            // The animation gets one second before OffRevolver removes the scene revolver and
            // shows its icon. Clicking again within that second queues a second call that repeats
            // the same steps.
            Invoke("OffRevolver", 1.0f);
        }

        if (onBullet && Input.GetMouseButtonDown(0))
        {
            TexasSource.clip = MenuButton;
            TexasSource.Play();
            _animBullet.SetBool("_pickbullet", true);
            Invoke("OffBullet", 1.0f);
        }

        // Bottle clicks do nothing until Shoot is true. Each hit bottle is moved to x -1000 and
        // switched off, which counts it toward the eight needed below.
        if (onBottle1 && Input.GetMouseButtonDown(0) && Shoot)
        {
            TexasSource.clip = RevolverShoot;
            TexasSource.Play();
            Bottle1.transform.position = new Vector2(-1000, 0);
            Bottle1.SetActive(false);
        }
        if (onBottle2 && Input.GetMouseButtonDown(0) && Shoot)
        {
            TexasSource.clip = RevolverShoot;
            TexasSource.Play();
            Bottle2.transform.position = new Vector2(-1000, 0);
            Bottle2.SetActive(false);
        }
        if (onBottle3 && Input.GetMouseButtonDown(0) && Shoot)
        {
            TexasSource.clip = RevolverShoot;
            TexasSource.Play();
            Bottle3.transform.position = new Vector2(-1000, 0);
            Bottle3.SetActive(false);
        }
        if (onBottle4 && Input.GetMouseButtonDown(0) && Shoot)
        {
            TexasSource.clip = RevolverShoot;
            TexasSource.Play();
            Bottle4.transform.position = new Vector2(-1000, 0);
            Bottle4.SetActive(false);
        }
        if (onBottle5 && Input.GetMouseButtonDown(0) && Shoot)
        {
            TexasSource.clip = RevolverShoot;
            TexasSource.Play();
            Bottle5.transform.position = new Vector2(-1000, 0);
            Bottle5.SetActive(false);
        }
        if (onBottle6 && Input.GetMouseButtonDown(0) && Shoot)
        {
            TexasSource.clip = RevolverShoot;
            TexasSource.Play();
            Bottle6.transform.position = new Vector2(-1000, 0);
            Bottle6.SetActive(false);
        }
        if (onBottle7 && Input.GetMouseButtonDown(0) && Shoot)
        {
            TexasSource.clip = RevolverShoot;
            TexasSource.Play();
            Bottle7.transform.position = new Vector2(-1000, 0);
            Bottle7.SetActive(false);
        }
        if (onBottle8 && Input.GetMouseButtonDown(0) && Shoot)
        {
            TexasSource.clip = RevolverShoot;
            TexasSource.Play();
            Bottle8.transform.position = new Vector2(-1000, 0);
            Bottle8.SetActive(false);
        }

        // This runs after the bottle checks, so the frame in which Shoot first turns true cannot
        // already hit a bottle. Both OffRevolver and OffBullet must have run first.
        if (!Bullet.activeInHierarchy && !Revolver.activeInHierarchy)
        {
            Shoot = true;
        }

        // All eight bottles must be inactive. The !OpenDoors term makes this block run once,
        // because the block sets OpenDoors itself.
        if (!Bottle1.activeInHierarchy && !Bottle2.activeInHierarchy && !Bottle3.activeInHierarchy &&
            !Bottle4.activeInHierarchy && !Bottle5.activeInHierarchy && !Bottle6.activeInHierarchy &&
            !Bottle7.activeInHierarchy && !Bottle8.activeInHierarchy && !OpenDoors)
        {
            OpenDoors = true;
            TexasDoorSource.clip = LevelFinish;
            TexasDoorSource.Play();
            // Hides the table half a second after the finish sound starts.
            Invoke("OffItems", .5f);
        }

        bool onDoors = Doors.GetComponent<SpriteRenderer>().bounds.Contains(mpos);

        // Door clicks count only with OpenDoors set and Time.timeScale exactly 1. The arrow
        // appears at once, and the exit sprite moves to the origin after one second.
        if (onDoors && OpenDoors && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            TexasDoorSource.clip = TexasDoor;
            TexasDoorSource.Play();
            _animDoorLeft.SetBool("_leftdoorOpen", true);
            _animDoorRight.SetBool("_rightdoorOpen", true);
            Arrow.SetActive(true);
            Invoke("NextLevelPos", 1.0f);
        }

        bool onNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mpos);

        // OpenDoors is not checked here; the exit responds wherever its sprite bounds lie, and
        // NextLevelPos sets that place to the origin after the doors open.
        if (onNextLevel && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            GoNext();
        }
    }

    void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0, 0);
    }

    void OffRevolver()
    {
        // Moved to x -1000 before being deactivated, so its bounds sit far from the play area.
        Revolver.transform.position = new Vector2(-1000, 0);
        Revolver.SetActive(false);
        RevolverItem.SetActive(true);
    }

    void OffBullet()
    {
        Bullet.transform.position = new Vector2(-1000, 0);
        Bullet.SetActive(false);
        BulletItem.SetActive(true);
    }

    void OffItems()
    {
        Table.SetActive(false);
    }

}
