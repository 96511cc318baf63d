/*
 * Runs a drag-and-combine puzzle: the player drags four sprites with the mouse, and once the
 * public input flags pair Green with Red1 and Blue with Red2, two full sprites appear. With both
 * shown, a finish clip plays once and OpenDoors is set. A click on Doors then starts the door
 * animations, shows Arrow and, one second later, moves NextLevel to the origin. Clicking NextLevel
 * records the level in PlayerPrefs and loads the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class India8Controll : MonoBehaviour, ILevelControll {

	private GameObject Red1;
	private GameObject Red2;
	private GameObject Green;
	private GameObject Blue;

	private GameObject YellowFullSprite;
	private GameObject PurpleFullSprite;

	private bool red1follow;
	private bool red2follow;
	private bool greenfollow;
	private bool bluefollow;

	/// <summary>
	/// Pairing flags read by Update; nothing in this class sets them, so they must be set from
	/// outside it.
	/// </summary>
	public bool BlueInput;
	public bool Red1Input;
	public bool Red2Input;
	public bool GreenInput;

	/// <summary>
	/// Set once both full sprites are active; it gates the door click, and nothing here sets it
	/// back to false.
	/// </summary>
	public bool OpenDoors;
	private Animator _animDoorLeft;
	private Animator _animDoorRight;
	private GameObject Doors;

	private GameObject NextLevel;
	private GameObject Arrow;

	private AudioClip PickItem;
	private AudioClip LevelFinish;

	private AudioSource IndiaMainSource;
	private AudioClip IndiaDoorClip;

	/// <summary>
	/// Stores 1 under India8 and loads India9; Update calls it only when NextLevel is clicked.
	/// </summary>
	public void GoNext()
	{
		PlayerPrefs.SetInt("India8", 1);
		SceneManager.LoadScene("India9");
	}

	void Start () 
	{
		IndiaDoorClip = Resources.Load<AudioClip>("Audio/Sound/India/IndiaDoors");
		LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
		PickItem = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");
		IndiaMainSource = GameObject.Find ("IndiaMainSource").GetComponent<AudioSource>();

		NextLevel = GameObject.Find ("NextLevel");
		_animDoorLeft =  GameObject.Find ("DoorLeft").GetComponent<Animator>();
		_animDoorRight =  GameObject.Find ("DoorRight").GetComponent<Animator>();
		Doors =  GameObject.Find ("Doors");
		Arrow =  GameObject.Find ("Arrow");
		// Arrow stays hidden until the doors are clicked open.
		Arrow.SetActive(false);

		Red1 = GameObject.Find ("Red1");
		Red2 = GameObject.Find ("Red2");
		Green = GameObject.Find ("Green");
		Blue = GameObject.Find ("Blue");

		YellowFullSprite = GameObject.Find ("YellowFullSprite");
		PurpleFullSprite = GameObject.Find ("PurpleFullSprite");
		// Both sprites are found before being hidden, because GameObject.Find returns only active
		// objects and Update needs them to test activeInHierarchy.
		YellowFullSprite.SetActive (false);
		PurpleFullSprite.SetActive (false);
	}

	void Update () 
	{
		// The world point is converted to Vector2, so the point tested against each sprite's
		// bounds has z 0.
		Vector2 mPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

		// A press over Red1 while time scale is exactly 1 plays the pick sound and starts the
		// drag; at any other time scale the press is ignored.
		if(Red1.GetComponent<SpriteRenderer> ().bounds.Contains (mPosition) && Time.timeScale ==1)
		{
			if(Input.GetMouseButtonDown(0))
			{
				IndiaMainSource.clip = PickItem;
				IndiaMainSource.Play();
				red1follow = true;
			}
		}
		
		// Any release ends this drag, wherever the pointer is.
		if(Input.GetMouseButtonUp(0))
		{
			red1follow = false;
		}
		
		if(red1follow)
		{
			// While dragging, the sprite's centre tracks the pointer with z forced to 0.
			Red1.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y,0);
		}

		if(!red1follow)
		{
			// Rewriting the position through a Vector2 keeps x and y and sets z to 0.
			Red1.transform.position = new Vector2(Red1.transform.position.x,Red1.transform.position.y);
		}


		// Red2, Blue and Green repeat the same press, release and follow steps, each with its own
		// flag.
		if(Red2.GetComponent<SpriteRenderer> ().bounds.Contains (mPosition) && Time.timeScale ==1)
		{
			if(Input.GetMouseButtonDown(0))
			{
				IndiaMainSource.clip = PickItem;
				IndiaMainSource.Play();
				red2follow = true;
			}
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			red2follow = false;
		}
		
		if(red2follow)
		{
			Red2.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y,0);
		}
		
		if(!red2follow)
		{
			Red2.transform.position = new Vector2(Red2.transform.position.x,Red2.transform.position.y);
		}

		if(Blue.GetComponent<SpriteRenderer> ().bounds.Contains (mPosition) && Time.timeScale ==1)
		{
			if(Input.GetMouseButtonDown(0))
			{
				IndiaMainSource.clip = PickItem;
				IndiaMainSource.Play();
				bluefollow = true;
			}
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			bluefollow = false;
		}
		
		if(bluefollow)
		{
			Blue.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y,0);
		}
		
		if(!bluefollow)
		{
			Blue.transform.position = new Vector2(Blue.transform.position.x,Blue.transform.position.y);
		}

		if(Green.GetComponent<SpriteRenderer> ().bounds.Contains (mPosition) && Time.timeScale ==1)
		{
			if(Input.GetMouseButtonDown(0))
			{
				IndiaMainSource.clip = PickItem;
				IndiaMainSource.Play();
				greenfollow = true;
			}
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			greenfollow = false;
		}
		
		if(greenfollow)
		{
			Green.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y,0);
		}
		
		if(!greenfollow)
		{
			Green.transform.position = new Vector2(Green.transform.position.x,Green.transform.position.y);
		}

		// The door click counts only after OpenDoors is set; NextLevelPos runs one second later.
		if(Doors.GetComponent<SpriteRenderer> ().bounds.Contains (mPosition) && OpenDoors && Time.timeScale == 1)
			if(Input.GetMouseButtonDown(0))
			{
				IndiaMainSource.clip = IndiaDoorClip;
				IndiaMainSource.Play();
				_animDoorLeft.SetBool("_doorleftOpen", true);
				_animDoorRight.SetBool("_doorrightOpen", true);
				Arrow.SetActive(true);
				Invoke("NextLevelPos",1);
			}
			
		// Clicking NextLevel wherever it sits calls GoNext; this check does not test OpenDoors.
		if(NextLevel.GetComponent<SpriteRenderer> ().bounds.Contains (mPosition) && Time.timeScale == 1)
			if(Input.GetMouseButtonDown(0))
			{
				GoNext();
			}

		// Each full sprite needs both of its flags, and once it is active nothing here hides it
		// again.
		if(GreenInput && Red1Input == true)
		{
			YellowFullSprite.SetActive(true);
		}

		if(BlueInput && Red2Input == true)
		{
			PurpleFullSprite.SetActive(true);
		}

		// Testing OpenDoors before setting it makes the finish clip play only on the first frame
		// both sprites are active.
		if(YellowFullSprite.activeInHierarchy&&PurpleFullSprite.activeInHierarchy == true)
		{
			if(OpenDoors == false)
			{
				IndiaMainSource.clip = LevelFinish;
				IndiaMainSource.Play();
			}
			OpenDoors = true;
		}
	}
	
	/// <summary>
	/// Invoked by name one second after the door click; it moves NextLevel to the world origin.
	/// </summary>
	void NextLevelPos()
	{
		NextLevel.transform.position = new Vector2 (0, 0);
	}
	
}
