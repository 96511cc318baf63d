/*
 * Runs a map puzzle in which five slice objects are dragged with the mouse. Once all five are
 * deactivated, a finish sound plays, and two seconds later the map is hidden and the doors become
 * usable. Each frame, Update handles dragging, then the completion check, then the door click,
 * then the click on NextLevel. The MapSlice scripts deactivate the slices when they are dropped on
 * their targets. Clicking NextLevel stores completion and loads the level selection scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class India10Controll : MonoBehaviour, ILevelControll 
{
	GameObject Slice1Item;
	GameObject Slice2Item;
	GameObject Slice3Item;
	GameObject Slice4Item;
	GameObject Slice5Item;

	bool follow1;
	bool follow2;
	bool follow3;
	bool follow4;
	bool follow5;

	GameObject Map;

	/// <summary>
	/// Gates the door click in Update. It is set to true here only by MapOff.
	/// </summary>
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
		// Completion is written to PlayerPrefs before the scene change.
		PlayerPrefs.SetInt("India10", 1);
		SceneManager.LoadScene("IndiaLevelsSelect");
	}

	void Start () 
	{
		IndiaDoorClip = Resources.Load<AudioClip> ("Audio/Sound/India/IndiaDoors");
		LevelFinish = Resources.Load<AudioClip> ("Audio/Sound/Egypt/LevelFinish");
		PickItem = Resources.Load<AudioClip> ("Audio/Sound/Egypt/MenuButton");
		IndiaMainSource = GameObject.Find ("IndiaMainSource").GetComponent<AudioSource>();
		NextLevel = GameObject.Find ("NextLevel");
		_animDoorLeft = GameObject.Find ("DoorLeft").GetComponent<Animator> ();
		_animDoorRight = GameObject.Find ("DoorRight").GetComponent<Animator> ();
		Doors = GameObject.Find ("Doors");
		// The arrow is found before it is hidden because GameObject.Find returns only active
		// objects, so the arrow must be active when the scene loads.
		Arrow = GameObject.Find ("Arrow"); Arrow.SetActive (false);

		Map = GameObject.Find ("Map");  

		Slice1Item = GameObject.Find ("Slice1Item");  
		Slice2Item = GameObject.Find ("Slice2Item");  
		Slice3Item = GameObject.Find ("Slice3Item");  
		Slice4Item = GameObject.Find ("Slice4Item");  
		Slice5Item = GameObject.Find ("Slice5Item");  
	}

	void Update () 
	{
		// Storing the point as a Vector2 drops z, so the Bounds.Contains tests below check the
		// point at z = 0.
		Vector2 pointOnScreen = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		bool MouseOn1 = Slice1Item.GetComponent<SpriteRenderer>().bounds.Contains(pointOnScreen);
		// A slice can be picked only while Time.timeScale is exactly 1, so no drag starts while
		// time is stopped or scaled.
		if (MouseOn1 && Time.timeScale == 1f) 
		{
			if (Input.GetMouseButtonDown (0)) 
			{
				IndiaMainSource.clip = PickItem; IndiaMainSource.Play ();
				follow1 = true;
			}
		}
		// Any release of the left button ends this slice's drag, wherever the pointer is. Each
		// slice is tested separately, so all overlapping slices under a press follow together.
		if (Input.GetMouseButtonUp (0)) 
		{
			follow1 = false;
		}
		if (follow1) 
		{
			Slice1Item.transform.position = new Vector3 (Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f);
		}
		if (!follow1)
		{
			// Keeps a resting slice on z = 0, the plane the pointer is tested in, so its bounds
			// can still contain the pointer later.
			Slice1Item.transform.position = new Vector3 (Slice1Item.transform.position.x, Slice1Item.transform.position.y, 0); 
		}

		bool MouseOn2 = Slice2Item.GetComponent<SpriteRenderer>().bounds.Contains(pointOnScreen);
		if (MouseOn2 && Time.timeScale == 1f) 
		{
			if (Input.GetMouseButtonDown (0)) 
			{
				IndiaMainSource.clip = PickItem; IndiaMainSource.Play ();
				follow2 = true;
			}
		}
		if (Input.GetMouseButtonUp (0)) 
		{
			follow2 = false;
		}
		if (follow2) 
		{
			Slice2Item.transform.position = new Vector3 (Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f);
		}
		if (!follow2)
		{
			Slice2Item.transform.position = new Vector3 (Slice2Item.transform.position.x, Slice2Item.transform.position.y, 0); 
		}

		bool MouseOn3 = Slice3Item.GetComponent<SpriteRenderer>().bounds.Contains(pointOnScreen);
		if (MouseOn3 && Time.timeScale == 1f) 
		{
			if (Input.GetMouseButtonDown (0)) 
			{
				IndiaMainSource.clip = PickItem; IndiaMainSource.Play ();
				follow3 = true;
			}
		}
		if (Input.GetMouseButtonUp (0)) 
		{
			follow3 = false;
		}
		if (follow3) 
		{
			Slice3Item.transform.position = new Vector3 (Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f);
		}
		if (!follow3)
		{
			Slice3Item.transform.position = new Vector3 (Slice3Item.transform.position.x, Slice3Item.transform.position.y, 0); 
		}

		bool MouseOn4 = Slice4Item.GetComponent<SpriteRenderer>().bounds.Contains(pointOnScreen);
		if (MouseOn4 && Time.timeScale == 1f) 
		{
			if (Input.GetMouseButtonDown (0)) 
			{
				IndiaMainSource.clip = PickItem; IndiaMainSource.Play ();
				follow4 = true;
			}
		}
		if (Input.GetMouseButtonUp (0)) 
		{
			follow4 = false;
		}
		if (follow4) 
		{
			Slice4Item.transform.position = new Vector3 (Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f);
		}
		if (!follow4)
		{
			Slice4Item.transform.position = new Vector3 (Slice4Item.transform.position.x, Slice4Item.transform.position.y, 0); 
		}

		bool MouseOn5 = Slice5Item.GetComponent<SpriteRenderer>().bounds.Contains(pointOnScreen);
		if (MouseOn5 && Time.timeScale == 1f) 
		{
			if (Input.GetMouseButtonDown (0)) 
			{
				IndiaMainSource.clip = PickItem; IndiaMainSource.Play ();
				follow5 = true;
			}
		}
		if (Input.GetMouseButtonUp (0)) 
		{
			follow5 = false;
		}
		if (follow5) 
		{
			Slice5Item.transform.position = new Vector3 (Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f);
		}
		if (!follow5)
		{
			Slice5Item.transform.position = new Vector3 (Slice5Item.transform.position.x, Slice5Item.transform.position.y, 0); 
		}

		// Reactivating Slice1Item at x = -100 makes this condition false on the next frame, so the
		// finish sound and the MapOff call happen once, not every frame.
		if (Slice1Item.activeInHierarchy == false && Slice2Item.activeInHierarchy == false && Slice3Item.activeInHierarchy == false && Slice4Item.activeInHierarchy == false && Slice5Item.activeInHierarchy == false) 
		{
			Slice1Item.transform.position = new Vector2 (-100, 0);
			Slice1Item.SetActive (true);
			IndiaMainSource.clip = LevelFinish; IndiaMainSource.Play ();
			Invoke ("MapOff", 2f);
		}

		bool MouseOnDoors = Doors.GetComponent<SpriteRenderer> ().bounds.Contains (pointOnScreen);
		// This branch needs OpenDoors, so the doors respond only after MapOff has run, two seconds
		// after completion.
		if (MouseOnDoors && OpenDoors && Time.timeScale == 1f && Input.GetMouseButtonDown (0)) 
		{
			IndiaMainSource.clip = IndiaDoorClip; IndiaMainSource.Play ();
			_animDoorLeft.SetBool("_doorleftOpen", true);
			_animDoorRight.SetBool("_doorrightOpen", true);
			Arrow.SetActive (true);
			// NextLevel is moved to the origin one second after the doors start opening, and from
			// then on a click there triggers GoNext.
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

	void MapOff()
	{
		OpenDoors = true;
		Map.SetActive (false);
	}
}
