/*
 * Runs a level where a target sight follows the cursor with a hand trailing it, and the exit opens
 * only after something else sets the public OpenDoors flag. Start caches scene objects and audio
 * clips by name. Each frame, Update moves the sight, plays the shot on clicks, and checks clicks
 * against the door and exit sprite bounds. A door click opens both doors and, one second later,
 * moves the exit sprite to the origin. A click on the exit then records completion and loads the
 * scene-selection screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Texas10Controll : MonoBehaviour, ILevelControll
{
    private GameObject LeftSide;
    private GameObject RightSide;
    private GameObject Cowboy;
    private Animator _animCowboy;

    private Vector2 CowboyPos;
    private GameObject Target;
    private GameObject Hand;

    private GameObject Box1;
    private GameObject Box2;
    private GameObject Box3;

    public bool OpenDoors;

    private Animator _animDoorLeft;
    private Animator _animDoorRight;
    private GameObject Doors;

    private GameObject NextLevel;
    private GameObject Arrow;

    private AudioSource TexasSource;
    private AudioSource TexasDoorSource;
    private AudioClip TexasDoor;
    private AudioClip LevelFinish;
    private AudioClip RevolverShoot;

    public void GoNext()
    {
        PlayerPrefs.SetInt("Texas10", 1);
        SceneManager.LoadScene("TexasScenesSelect");
    }



    void Start()
	{
        TexasSource = GameObject.Find("TexasSource").GetComponent<AudioSource>();
        TexasDoorSource = GameObject.Find("TexasDoorSource").GetComponent<AudioSource>();
        TexasDoor = Resources.Load<AudioClip>("Audio/Sound/Texas/TexasDoor");
        LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
        RevolverShoot = Resources.Load<AudioClip>("Audio/Sound/Texas/RevolverShoot");

        NextLevel = GameObject.Find("NextLevel");
        _animDoorLeft = GameObject.Find ("LeftDoor").GetComponent<Animator> ();
		_animDoorRight = GameObject.Find ("RightDoor").GetComponent<Animator> ();
		Doors = GameObject.Find ("Doors");
		Arrow = GameObject.Find ("Arrow");
        Arrow.SetActive(false);
        Hand = GameObject.Find("Hand");
        // Target is cached while still active, because GameObject.Find cannot see it once it is
        // switched off here.
        Target = GameObject.Find("Target");
        Target.SetActive(false);
		Cowboy = GameObject.Find ("Cowboy");
		_animCowboy = GameObject.Find ("Cowboy").GetComponent<Animator>();
		LeftSide = GameObject.Find("LeftSide");
		RightSide = GameObject.Find("RightSide");
		Box1 = GameObject.Find("Box1");
		Box2 = GameObject.Find("Box2");
		Box3 = GameObject.Find("Box3");
	}

	void Update()
	{
		Vector2 mpos = Camera.main.ScreenToWorldPoint (Input.mousePosition);

        Target.transform.position = mpos;
        // The hand tracks the cursor two units to its right and keeps its own height, e.g. a
        // cursor at (3, 1) puts the hand at x 5.
        Hand.transform.position = new Vector2(Target.transform.position.x + 2, Hand.transform.position.y);

       

        // Makes the physics engine skip contacts between each box and the cowboy, so boxes pass
        // through it instead of pushing it.
        Physics2D.IgnoreCollision(Box1.GetComponent<Collider2D>(), Cowboy.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Box2.GetComponent<Collider2D>(), Cowboy.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Box3.GetComponent<Collider2D>(), Cowboy.GetComponent<Collider2D>());

        if (!Cowboy.activeInHierarchy)
        {
            TexasSource.mute = true;
        }

        if (Input.GetMouseButtonDown(0))
        {
            TexasSource.clip = RevolverShoot;
            TexasSource.Play();
            Target.SetActive(true);
        }

        if(Input.GetMouseButtonUp(0))
        {
            Target.SetActive(false);
        }

        bool onDoors = Doors.GetComponent<SpriteRenderer> ().bounds.Contains (mpos);

		// Time.timeScale must be exactly 1, so any other time scale blocks this click and the exit
		// click below.
		if (onDoors && OpenDoors && Time.timeScale == 1 && Input.GetMouseButtonDown (0)) {
            TexasDoorSource.clip = TexasDoor;
            TexasDoorSource.Play();
            _animDoorLeft.SetBool ("_leftdoorOpen", true);
			_animDoorRight.SetBool ("_rightdoorOpen", true);
			Arrow.SetActive(true);
			// Invoke finds the method by its name string, so renaming NextLevelPos stops the exit
			// sprite from moving into place.
			Invoke ("NextLevelPos", 1.0f);
		}

		bool onNextLevel = NextLevel.GetComponent<SpriteRenderer> ().bounds.Contains (mpos);

		if (onNextLevel && Time.timeScale == 1 && Input.GetMouseButtonDown (0))
		{
			GoNext();
		}
	}

    void NextLevelPos()
    {
        NextLevel.transform.position = new Vector2(0, 0);
    }

}
