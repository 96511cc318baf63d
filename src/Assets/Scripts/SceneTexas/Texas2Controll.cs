using UnityEngine;
using UnityEngine.SceneManagement;

public class Texas2Controll : MonoBehaviour, ILevelControll
{
    private GameObject Revolver;
    private Animator _animRevoler;

    private GameObject Bullet;
    private Animator _animBullet;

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
        RevolverItem.SetActive(false);
        BulletItem.SetActive(false);
    }

    void Update()
    {
        Vector2 mpos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        bool mr = Revolver.GetComponent<SpriteRenderer>().bounds.Contains(mpos);
        bool mrr = Bullet.GetComponent<SpriteRenderer>().bounds.Contains(mpos);


        bool b1o = Bottle1.GetComponent<SpriteRenderer>().bounds.Contains(mpos);
        bool b2o = Bottle2.GetComponent<SpriteRenderer>().bounds.Contains(mpos);
        bool b3o = Bottle3.GetComponent<SpriteRenderer>().bounds.Contains(mpos);
        bool b4o = Bottle4.GetComponent<SpriteRenderer>().bounds.Contains(mpos);
        bool b5o = Bottle5.GetComponent<SpriteRenderer>().bounds.Contains(mpos);
        bool b6o = Bottle6.GetComponent<SpriteRenderer>().bounds.Contains(mpos);
        bool b7o = Bottle7.GetComponent<SpriteRenderer>().bounds.Contains(mpos);
        bool b8o = Bottle8.GetComponent<SpriteRenderer>().bounds.Contains(mpos);

        if (mr && Input.GetMouseButtonDown(0))
        {
            //Added Button Clip
            TexasSource.clip = MenuButton;
            TexasSource.Play();
            _animRevoler.SetBool("_pickrevolver", true);
            Invoke("OffRevolver", 1.0f);
        }

        if (mrr && Input.GetMouseButtonDown(0))
        {
            //Added Button Clip
            TexasSource.clip = MenuButton;
            TexasSource.Play();
            _animBullet.SetBool("_pickbullet", true);
            Invoke("OffBullet", 1.0f);
        }

        if (b1o && Input.GetMouseButtonDown(0) && Shoot)
        {
            //Added Shoot Clip
            TexasSource.clip = RevolverShoot;
            TexasSource.Play();
            Bottle1.transform.position = new Vector2(-1000, 0);
            Bottle1.SetActive(false);
        }
        if (b2o && Input.GetMouseButtonDown(0) && Shoot)
        {
            //Added Shoot Clip
            TexasSource.clip = RevolverShoot;
            TexasSource.Play();
            Bottle2.transform.position = new Vector2(-1000, 0);
            Bottle2.SetActive(false);
        }
        if (b3o && Input.GetMouseButtonDown(0) && Shoot)
        {
            //Added Shoot Clip
            TexasSource.clip = RevolverShoot;
            TexasSource.Play();
            Bottle3.transform.position = new Vector2(-1000, 0);
            Bottle3.SetActive(false);
        }
        if (b4o && Input.GetMouseButtonDown(0) && Shoot)
        {
            //Added Shoot Clip
            TexasSource.clip = RevolverShoot;
            TexasSource.Play();
            Bottle4.transform.position = new Vector2(-1000, 0);
            Bottle4.SetActive(false);
        }
        if (b5o && Input.GetMouseButtonDown(0) && Shoot)
        {
            //Added Shoot Clip
            TexasSource.clip = RevolverShoot;
            TexasSource.Play();
            Bottle5.transform.position = new Vector2(-1000, 0);
            Bottle5.SetActive(false);
        }
        if (b6o && Input.GetMouseButtonDown(0) && Shoot)
        {
            //Added Shoot Clip
            TexasSource.clip = RevolverShoot;
            TexasSource.Play();
            Bottle6.transform.position = new Vector2(-1000, 0);
            Bottle6.SetActive(false);
        }
        if (b7o && Input.GetMouseButtonDown(0) && Shoot)
        {
            //Added Shoot Clip
            TexasSource.clip = RevolverShoot;
            TexasSource.Play();
            Bottle7.transform.position = new Vector2(-1000, 0);
            Bottle7.SetActive(false);
        }
        if (b8o && Input.GetMouseButtonDown(0) && Shoot)
        {
            //Added Shoot Clip
            TexasSource.clip = RevolverShoot;
            TexasSource.Play();
            Bottle8.transform.position = new Vector2(-1000, 0);
            Bottle8.SetActive(false);
        }

        if (!Bullet.activeInHierarchy && !Revolver.activeInHierarchy)
        {
            Shoot = true;
        }

        if (!Bottle1.activeInHierarchy && !Bottle2.activeInHierarchy && !Bottle3.activeInHierarchy &&
            !Bottle4.activeInHierarchy && !Bottle5.activeInHierarchy && !Bottle6.activeInHierarchy &&
            !Bottle7.activeInHierarchy && !Bottle8.activeInHierarchy && !OpenDoors)
        {
            OpenDoors = true;
            TexasDoorSource.clip = LevelFinish;
            TexasDoorSource.Play();
            Invoke("OffItems", .5f);
        }

        bool mb = Doors.GetComponent<SpriteRenderer>().bounds.Contains(mpos);

        if (mb && OpenDoors && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            TexasDoorSource.clip = TexasDoor;
            TexasDoorSource.Play();
            _animDoorLeft.SetBool("_leftdoorOpen", true);
            _animDoorRight.SetBool("_rightdoorOpen", true);
            Arrow.SetActive(true);
            Invoke("NextLevelPos", 1.0f);
        }

        bool nm = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mpos);

        if (nm && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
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
