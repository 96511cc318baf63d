/*
 * Runs a chain puzzle: dragging Silders into the water trigger leads to ActiveWater, which parks
 * Silders at x -100, shows Water and sets WaterOn. Liika is then dragged, and trigger callbacks
 * call ActiveWaterInLiika once the water is on, then ActiveFlower once Liika holds water.
 * ActiveFlower shows Flowers, plays the finish clip and sets OpenDoors. Doors and NextLevel then
 * act as a click-to-open, click-to-continue pair, and GoNext saves India9 and loads India10.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class India9Controll : MonoBehaviour, ILevelControll {

	private GameObject Silders;
	private bool SildersFollow;
	private bool SildersMove;

	private GameObject Flowers;
	private GameObject Vase;

	private GameObject Water;

	/// <summary>
	/// Public so LiikaTrigger can read it; only ActiveWater sets it.
	/// </summary>
	public bool WaterOn;
	private GameObject Liika;
	public bool WaterInLiika;
	private bool LiikaFollow;

	public bool OpenDoors;
	private Animator _animDoorLeft;
	private Animator _animDoorRight;
	private GameObject Doors;

	private GameObject NextLevel;
	private GameObject Arrow;

	private AudioClip FountanSound;
	private AudioClip PickItem;
	private AudioClip LevelFinish;

	private AudioSource IndiaMainSource;
	private AudioClip IndiaDoorClip;
	
	public void GoNext()
	{
		PlayerPrefs.SetInt("India9", 1);
		SceneManager.LoadScene("India10");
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
		Arrow.SetActive(false);

		Silders = GameObject.Find ("Silders");
		Flowers = GameObject.Find ("Flowers");
		// Flowers and Water are found before being hidden, since GameObject.Find does not return
		// inactive objects.
		Flowers.SetActive (false);
		Vase = GameObject.Find ("Vase");
		Water = GameObject.Find ("Water");
		Water.SetActive (false);
		Liika = GameObject.Find ("Liika");

		SildersMove = true;

	}
	
	void Update () 
	{
		Vector2 mPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

		if(Silders.GetComponent<SpriteRenderer> ().bounds.Contains (mPosition) && Time.timeScale ==1)
		{
			if(Input.GetMouseButtonDown(0))
			{
				IndiaMainSource.clip = PickItem;
				IndiaMainSource.Play();
				SildersFollow = true;
			}
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			SildersFollow = false;
		}
			
		if(SildersFollow)
		{

			Silders.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y,0);
		}
		
		if(!SildersFollow)
		{
			Silders.transform.position = new Vector2(Silders.transform.position.x,Silders.transform.position.y);
		}

		// Liika drags the same way as Silders but plays no pick sound.
		if(Liika.GetComponent<SpriteRenderer> ().bounds.Contains (mPosition) && Time.timeScale ==1)
		{
			if(Input.GetMouseButtonDown(0))
			{
				LiikaFollow = true;
			}
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			LiikaFollow = false;
		}
		
		if(LiikaFollow)
		{
			Liika.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y,0);
		}
		
		if(!LiikaFollow)
		{
			Liika.transform.position = new Vector2(Liika.transform.position.x,Liika.transform.position.y);
		}
		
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
		
		if(NextLevel.GetComponent<SpriteRenderer> ().bounds.Contains (mPosition) && Time.timeScale == 1)
			if(Input.GetMouseButtonDown(0))
			{
				GoNext();
			}
	}
	
	void NextLevelPos()
	{
		NextLevel.transform.position = new Vector2 (0, 0);
	}

	/// <summary>
	/// Called from SildersTrigger; clearing SildersFollow and moving Silders to x -100 ends the
	/// drag even while the button is held.
	/// </summary>
	public void ActiveWater()
	{
		SildersFollow = false;
		Silders.transform.position = new Vector2 (-100, 0);
		Water.SetActive (true);
		WaterOn = true;
	}

	public void ActiveWaterInLiika()
	{
		WaterInLiika = true;
	}

	/// <summary>
	/// Last step of the chain; it plays the finish clip on every call and moves Liika to x -100 so
	/// its drag stops.
	/// </summary>
	public void ActiveFlower()
	{
		IndiaMainSource.clip = LevelFinish;
		IndiaMainSource.Play();
		LiikaFollow = false;
		Liika.transform.position = new Vector2 (-100, 0);
		Flowers.SetActive (true);
		OpenDoors = true;
	}
}
