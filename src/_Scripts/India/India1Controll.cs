/*
 * Runs a pick-the-short-match puzzle. Start records the positions of four slot objects and places
 * three long matches and one short match on them. Clicking a long match shows ShowLong for half a
 * second and then reshuffles the matches. Clicking the short match shows ShowShort, then moves the
 * matches and the box aside and enables the doors. As in India10Controll, an opened door click
 * reveals NextLevel after one second, and clicking NextLevel stores completion and loads India2.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class India1Controll : MonoBehaviour, ILevelControll
{
	GameObject LongMatche1;
	GameObject LongMatche2;
	GameObject LongMatche3;
	GameObject ShortMatche;

	GameObject Inventory1;
	GameObject Inventory2;
	GameObject Inventory3;
	GameObject Inventory4;

	/// <summary>
	/// Slot positions are captured once in Start and reused by all four layouts, so moving the slot
	/// objects afterwards does not change where the matches go.
	/// </summary>
	Vector2 Inventory1Pos;
	Vector2 Inventory2Pos;
	Vector2 Inventory3Pos;
	Vector2 Inventory4Pos;

	GameObject ShowLong;
	GameObject ShowShort;
	GameObject Korobka;

	int RandomNumber;

	public bool OpenDoors;
	Animator _animDoorLeft;
	Animator _animDoorRight;
	GameObject Doors;

	GameObject NextLevel;
	GameObject Arrow;

	AudioClip LevelFinish;
	AudioClip PickItem;
	AudioSource IndiaMainSource;
	AudioClip IndiaDoorClip;

	public void GoNext()
	{
		// Saves the India1 completion flag before loading India2.
		PlayerPrefs.SetInt("India1", 1);
		SceneManager.LoadScene("India2");
	}

	void Start () 
	{
		IndiaDoorClip = Resources.Load<AudioClip> ("Audio/Sound/India/IndiaDoors");
		PickItem = Resources.Load<AudioClip> ("Audio/Sound/Egypt/MenuButton");
		LevelFinish = Resources.Load<AudioClip> ("Audio/Sound/Egypt/LevelFinish");
		IndiaMainSource = GameObject.Find ("IndiaMainSource").GetComponent<AudioSource>();
		NextLevel = GameObject.Find ("NextLevel");
		_animDoorLeft = GameObject.Find ("DoorLeft").GetComponent<Animator> ();
		_animDoorRight = GameObject.Find ("DoorRight").GetComponent<Animator> ();
		Doors = GameObject.Find ("Doors");
		Arrow = GameObject.Find ("Arrow"); Arrow.SetActive (false);
		Korobka = GameObject.Find("Korobka");

		// Found before hiding, because GameObject.Find skips inactive objects.
		ShowLong = GameObject.Find("ShowLong"); ShowLong.SetActive (false);
		ShowShort = GameObject.Find("ShowShort"); ShowShort.SetActive (false);

		LongMatche1 = GameObject.Find ("LongMatche1");  
		LongMatche2 = GameObject.Find ("LongMatche2");  
		LongMatche3 = GameObject.Find ("LongMatche3");  
		ShortMatche = GameObject.Find ("ShortMatche");  

		Inventory1 = GameObject.Find ("Inventory1");  
		Inventory2 = GameObject.Find ("Inventory2");  
		Inventory3 = GameObject.Find ("Inventory3");  
		Inventory4 = GameObject.Find ("Inventory4");  
		Inventory1Pos = Inventory1.transform.position;  
		Inventory2Pos = Inventory2.transform.position;  
		Inventory3Pos = Inventory3.transform.position;  
		Inventory4Pos = Inventory4.transform.position;
		// The first layout always puts the short match in slot 4.
		Random1 ();
	}

	void Update () 
	{
		Vector2 pointOnScreen = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		bool MouseOn1 = LongMatche1.GetComponent<SpriteRenderer>().bounds.Contains(pointOnScreen);
		if (MouseOn1 && Time.timeScale == 1f && Input.GetMouseButtonDown(0)) 
		{
			IndiaMainSource.clip = PickItem; IndiaMainSource.Play ();
			ShowLong.SetActive (true);
			// Each click queues its own OffLong, so several clicks within half a second cause one
			// reshuffle per click.
			Invoke ("OffLong", 0.5f);
		}
		bool MouseOn2 = LongMatche2.GetComponent<SpriteRenderer>().bounds.Contains(pointOnScreen);
		if (MouseOn2 && Time.timeScale == 1f && Input.GetMouseButtonDown(0)) 
		{
			IndiaMainSource.clip = PickItem; IndiaMainSource.Play ();
			ShowLong.SetActive (true);
			Invoke ("OffLong", 0.5f);
		}
		bool MouseOn3 = LongMatche3.GetComponent<SpriteRenderer>().bounds.Contains(pointOnScreen);
		if (MouseOn3 && Time.timeScale == 1f && Input.GetMouseButtonDown(0)) 
		{
			IndiaMainSource.clip = PickItem; IndiaMainSource.Play ();
			ShowLong.SetActive (true);
			Invoke ("OffLong", 0.5f);
		}
		bool MouseOn4 = ShortMatche.GetComponent<SpriteRenderer>().bounds.Contains(pointOnScreen);
		if (MouseOn4 && Time.timeScale == 1f && Input.GetMouseButtonDown(0)) 
		{
			// Only the short match plays the finish sound and leads on to OffShort and the doors.
			IndiaMainSource.clip = LevelFinish; IndiaMainSource.Play ();
			ShowShort.SetActive (true);
			Invoke ("OffShort", 0.5f);
		}



		bool MouseOnDoors = Doors.GetComponent<SpriteRenderer> ().bounds.Contains (pointOnScreen);
		if (MouseOnDoors && OpenDoors && Time.timeScale == 1f && Input.GetMouseButtonDown (0)) 
		{
			IndiaMainSource.clip = IndiaDoorClip; IndiaMainSource.Play ();
			_animDoorLeft.SetBool("_doorleftOpen", true);
			_animDoorRight.SetBool("_doorrightOpen", true);
			Arrow.SetActive (true);
			Invoke ("NextLevelPos", 1f);
		}
		bool MouseOnNextLevel = NextLevel.GetComponent<SpriteRenderer> ().bounds.Contains (pointOnScreen);
		if (MouseOnNextLevel && Time.timeScale == 1f && Input.GetMouseButtonDown (0)) 
		{
			GoNext ();
		}
	}

	void NextLevelPos()
	{
		NextLevel.transform.position = new Vector2 (0, 0);
	}

	void OffLong()
	{
		Randomization ();
		ShowLong.SetActive (false);
	}

	void OffShort()
	{
		ShowShort.SetActive (false);
		// Moving the matches to x = -100 takes their bounds away from the slot positions, so
		// clicks on the slots no longer reach the long or short match branches.
		LongMatche1.transform.position = new Vector2 (-100, 0);
		LongMatche2.transform.position = new Vector2 (-100, 0);
		LongMatche3.transform.position = new Vector2 (-100, 0);
		ShortMatche.transform.position = new Vector2 (-100, 0);
		Korobka.transform.position = new Vector2 (-100, 0);
		OpenDoors = true;
	}

	void Randomization()
	{
		// Integer Random.Range excludes its upper bound, so RandomNumber is 1 to 4 and exactly one
		// layout runs. For example, 3 puts the short match in slot 3 and LongMatche3 in slot 4.
		// The new layout can equal the current one, which leaves the matches where they were.
		RandomNumber = Random.Range (1, 5);
		if (RandomNumber == 1) 
		{
			Random1 ();
		}
		if (RandomNumber == 2)
		{
			Random2 ();
		}
		if (RandomNumber == 3)
		{
			Random3 ();
		}
		if (RandomNumber == 4)
		{
			Random4 ();
		}
	}

	void Random1()
	{
		LongMatche1.transform.position = Inventory1Pos;
		LongMatche2.transform.position = Inventory2Pos;
		LongMatche3.transform.position = Inventory3Pos;
		ShortMatche.transform.position = Inventory4Pos;
	}

	void Random2()
	{
		LongMatche1.transform.position = Inventory4Pos;
		LongMatche2.transform.position = Inventory2Pos;
		LongMatche3.transform.position = Inventory3Pos;
		ShortMatche.transform.position = Inventory1Pos;
	}

	void Random3()
	{
		LongMatche1.transform.position = Inventory1Pos;
		LongMatche2.transform.position = Inventory2Pos;
		LongMatche3.transform.position = Inventory4Pos;
		ShortMatche.transform.position = Inventory3Pos;
	}

	void Random4()
	{
		LongMatche1.transform.position = Inventory1Pos;
		LongMatche2.transform.position = Inventory4Pos;
		LongMatche3.transform.position = Inventory3Pos;
		ShortMatche.transform.position = Inventory2Pos;
	}
}
