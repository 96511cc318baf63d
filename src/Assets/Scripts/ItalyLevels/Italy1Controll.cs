/*
 * Runs a tilt-and-key level: Vason slides with device tilt, and when VasonTrigger reports it
 * reaching the floor, KeyActive shows Key. Clicking Key plays its pick animation, and one second
 * later OffKey hides it and reveals KeyItem. The player drags KeyItem to Lock, and KeyItemTrigger
 * then sets OpenDoors. Doors and NextLevel give the exit, which saves Italy1 and loads
 * ItalyScene2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Italy1Controll : MonoBehaviour, ILevelControll {

	private GameObject Key;
	private Animator _animKey;

	private GameObject KeyItem;
	private bool followItem;
	private Vector2 KeyItemPos;

	/// <summary>
	/// Set by VasonTrigger and cleared by OffKey; every frame, Update copies it onto Key's active
	/// state.
	/// </summary>
	public bool KeyActive;

	private GameObject Vason;

	public bool OpenDoors;
	private Animator _animDoorLeft;
	private Animator _animDoorRight;
	private GameObject Doors;
	
	private GameObject NextLevel;
	private GameObject Arrow;

	private AudioSource ItalySource;
	private AudioSource ItalyDoorSource;
	private AudioClip ItalyDoor;
	private AudioClip LevelFinish;
	private AudioClip PickKey;

	public void GoNext()
	{
		PlayerPrefs.SetInt("Italy1", 1);
		SceneManager.LoadScene("ItalyScene2");
	}
	
	void Start () 
	{
		ItalyDoorSource = GameObject.Find("ItalyDoorSource").GetComponent<AudioSource>();
		ItalySource = GameObject.Find("ItalySource").GetComponent<AudioSource>();
		ItalyDoor = Resources.Load<AudioClip>("Audio/Sound/Italy/ItalyDoor");
		LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
		PickKey = Resources.Load<AudioClip>("Audio/Sound/Egypt/MenuButton");

		NextLevel = GameObject.Find ("NextLevel");
		_animDoorLeft =  GameObject.Find ("DoorLeft").GetComponent<Animator>();
		_animDoorRight =  GameObject.Find ("DoorRight").GetComponent<Animator>();
		Doors =  GameObject.Find ("Doors");
		Arrow =  GameObject.Find ("Arrow");
		Arrow.SetActive(false);

		Key = GameObject.Find ("Key");
		_animKey = GameObject.Find ("Key").GetComponent<Animator>();
		// Key and KeyItem are looked up before being hidden, since GameObject.Find returns only
		// active objects.
		Key.SetActive (false);

		KeyItem = GameObject.Find ("KeyItem");
		// KeyItem snaps back to this start position whenever it is not being dragged.
		KeyItemPos = KeyItem.transform.position;
		KeyItem.SetActive (false);

		Vason = GameObject.Find ("Vason");
	}
	
	void Update () 
	{
		if(KeyActive == true)
		{
			Key.SetActive(true);
		}
		if(KeyActive == false)
		{
			Key.SetActive(false);
		}

		float dir = Input.acceleration.x;

		// The move is tilt times 0.2 per frame, so a tilt of 0.5 shifts Vason 0.1 units each
		// frame, whatever the frame time.
		Vason.transform.Translate (dir* 0.2f,0f,0f);

		Vector2 mPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

		if(Key.GetComponent<SpriteRenderer> ().bounds.Contains (mPosition))
			if(Input.GetMouseButtonDown(0))
			{
				ItalySource.clip = PickKey;
				ItalySource.Play();
				_animKey.SetBool("_pickkey",true);
				Invoke ("OffKey", 1);
			}



		if(KeyItem.GetComponent<SpriteRenderer> ().bounds.Contains (mPosition))
		{
			if(Input.GetMouseButtonDown(0))
			{
				followItem = true;
			}
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			followItem = false;
		}
		
		if(followItem)
		{
			KeyItem.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y,0);
		}
		
		if(!followItem)
		{
			// When released anywhere but Lock, KeyItem returns to its saved start position.
			KeyItem.transform.position = KeyItemPos;
		}

		if(Doors.GetComponent<SpriteRenderer> ().bounds.Contains (mPosition) && OpenDoors && Time.timeScale == 1)
			if(Input.GetMouseButtonDown(0))
			{
				ItalyDoorSource.clip = ItalyDoor;
				ItalyDoorSource.Play();
				_animDoorLeft.SetBool("_leftdoorOpen", true);
				_animDoorRight.SetBool("_rightdoorOpen", true);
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
	/// Runs one second after the Key click; the next Update hides Key because KeyActive is now
	/// false.
	/// </summary>
	void OffKey()
	{
		KeyActive = false;
		KeyItem.SetActive (true);
	}
}
