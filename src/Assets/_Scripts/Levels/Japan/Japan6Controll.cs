/*
 * Runs a puzzle scene in which the player clicks each of four vases, drags the item it leaves
 * behind, and then leaves through a door. A click on a vase plays a sound, sets a pick animation
 * flag and, one second later, moves the vase far left and shows its item. Items follow the cursor
 * while held and snap back to a fixed inventory slot each frame otherwise. Separate trigger
 * scripts raise VaseCount; at 4 the finish sound plays and the doors become clickable. A door
 * click shows the arrow and moves NextLevel into place, and clicking NextLevel saves progress and
 * loads the next scene.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class Japan6Controll : MonoBehaviour, ILevelControll {

	GameObject VaseBlue;
	GameObject VaseFlower;
	GameObject VaseRed;
	GameObject VaseWhite;

	Animator _animVaseBlue;
	Animator _animVaseFlower;
	Animator _animVaseRed;
	Animator _animVaseWhite;

	GameObject VaseBlueItem;
	GameObject VaseFlowerItem;
	GameObject VaseRedItem;
	GameObject VaseWhiteItem;

	/// <summary>
	/// Each flag is true only while its item is held: it is set by a press on the item and cleared
	/// by any mouse release.
	/// </summary>
	bool followVaseBlueItem;
	bool followVaseFlowerItem;
	bool followVaseRedItem;
	bool followVaseWhiteItem;

	GameObject Inventory1;
	Vector2 Inventory1Pos;
	GameObject Inventory2;
	Vector2 Inventory2Pos;
	GameObject Inventory3;
	Vector2 Inventory3Pos;
	GameObject Inventory4;
	Vector2 Inventory4Pos;

	/// <summary>
	/// Raised only from outside by the vase trigger scripts. At 4 the finish block runs and sets it
	/// to 5, so that block cannot repeat.
	/// </summary>
	public int VaseCount;

	GameObject WallShadow;

	/// <summary>
	/// Set once all four vases are counted; door clicks are ignored until then.
	/// </summary>
	public bool OpenDoors;
	Animator _animDoors;
	GameObject Doors;
	GameObject NextLevel;
	GameObject Arrow;

	AudioClip PickItem;
	AudioClip LevelFinish;
	AudioSource JapanMainSource;
	AudioClip JapanDoor;

	public void GoNext () {
		// The progress key is written before the scene load, so it is saved even though this scene
		// is unloaded right after.
		PlayerPrefs.SetInt ("Japan6", 1);
		SceneManager.LoadScene ("JapanLevel7");
	}

	// Use this for initialization
	void Start () {

		JapanDoor = Resources.Load<AudioClip> ("Audio/Sound/Japan/JapanDoor");
		PickItem = Resources.Load<AudioClip> ("Audio/Sound/Egypt/MenuButton");
		LevelFinish = Resources.Load<AudioClip> ("Audio/Sound/Egypt/LevelFinish");
		JapanMainSource = GameObject.Find ("JapanMainSource").GetComponent<AudioSource> ();

		VaseCount = 0;

		WallShadow = GameObject.Find ("WallShadow");

		VaseBlue = GameObject.Find ("BlueVase");
		VaseFlower = GameObject.Find ("FlowerVase");
		VaseWhite = GameObject.Find ("WhiteVase");
		VaseRed = GameObject.Find ("RedVase");

		_animVaseBlue = GameObject.Find ("BlueVase").GetComponent<Animator> ();
		_animVaseFlower = GameObject.Find ("FlowerVase").GetComponent<Animator> ();
		_animVaseWhite = GameObject.Find ("WhiteVase").GetComponent<Animator> ();
		_animVaseRed = GameObject.Find ("RedVase").GetComponent<Animator> ();

		VaseBlueItem = GameObject.Find ("BlueVaseItem");
		VaseFlowerItem = GameObject.Find ("FlowerVaseItem");
		VaseWhiteItem = GameObject.Find ("WhiteVaseItem");
		VaseRedItem = GameObject.Find ("RedVaseItem");

		// The items are found before they are deactivated, because GameObject.Find does not return
		// inactive objects.
		VaseBlueItem.SetActive (false);
		VaseFlowerItem.SetActive (false);
		VaseWhiteItem.SetActive (false);
		VaseRedItem.SetActive (false);

		Inventory1 = GameObject.Find ("Inventory1");
		// The slot positions are read once at start; the items return to these saved points, not
		// to the slots' live positions.
		Inventory1Pos = Inventory1.transform.position;
		Inventory2 = GameObject.Find ("Inventory2");
		Inventory2Pos = Inventory2.transform.position;
		Inventory3 = GameObject.Find ("Inventory3");
		Inventory3Pos = Inventory3.transform.position;
		Inventory4 = GameObject.Find ("Inventory4");
		Inventory4Pos = Inventory4.transform.position;

		NextLevel = GameObject.Find ("NextLevel");
		_animDoors = GameObject.Find ("Doors").GetComponent<Animator> ();
		Doors = GameObject.Find ("Doors");
		Arrow = GameObject.Find ("Arrow");
		// Kept hidden until the doors are clicked open.
		Arrow.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {

		// Computed once per frame and reused by every hit test below.
		Vector2 cursorPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);

		bool onBlueVase = VaseBlue.GetComponent<SpriteRenderer> ().bounds.Contains (cursorPos);
		bool onFlowerVase = VaseFlower.GetComponent<SpriteRenderer> ().bounds.Contains (cursorPos);
		bool onWhiteVase = VaseWhite.GetComponent<SpriteRenderer> ().bounds.Contains (cursorPos);
		bool onRedVase = VaseRed.GetComponent<SpriteRenderer> ().bounds.Contains (cursorPos);

		// Every click check also needs timeScale to be exactly 1, so no click registers while the
		// game runs at any other time scale.
		if (onBlueVase && Time.timeScale == 1f) 
		{
			if (Input.GetMouseButtonDown (0)) {
				JapanMainSource.clip = PickItem;
				JapanMainSource.Play ();
				_animVaseBlue.SetBool ("_bluepick", true);
				// The one-second delay lets the pick animation play before OffVaseBlue moves the
				// vase away and shows its item.
				Invoke ("OffVaseBlue", 1f);
			}
		}

		if (onFlowerVase && Time.timeScale == 1f) 
		{
			if (Input.GetMouseButtonDown (0)) {
				JapanMainSource.clip = PickItem;
				JapanMainSource.Play ();
				_animVaseFlower.SetBool ("_flowerpick", true);
				Invoke ("OffVaseFlower", 1f);
			}
		}

		if (onWhiteVase && Time.timeScale == 1f) 
		{
			if (Input.GetMouseButtonDown (0)) {
				JapanMainSource.clip = PickItem;
				JapanMainSource.Play ();
				_animVaseWhite.SetBool ("_whitepick", true);
				Invoke ("OffVaseWhite", 1f);
			}
		}
		if (onRedVase && Time.timeScale == 1f) 
		{
			if (Input.GetMouseButtonDown (0)) {
				JapanMainSource.clip = PickItem;
				JapanMainSource.Play ();
				_animVaseRed.SetBool ("_redpick", true);
				Invoke ("OffVaseRed", 1f);
			}
		}

		bool onVaseBlueItem = VaseBlueItem.GetComponent<SpriteRenderer> ().bounds.Contains (cursorPos);
		bool onVaseFlowerItem = VaseFlowerItem.GetComponent<SpriteRenderer> ().bounds.Contains (cursorPos);
		bool onVaseWhiteItem = VaseWhiteItem.GetComponent<SpriteRenderer> ().bounds.Contains (cursorPos);
		bool onVaseRedItem = VaseRedItem.GetComponent<SpriteRenderer> ().bounds.Contains (cursorPos);

		if (onVaseBlueItem && Time.timeScale == 1f)  {
			if (Input.GetMouseButtonDown (0)) { 
				followVaseBlueItem = true; 
			} 
		}

		// Any release ends the drag, wherever the cursor is.
		if (Input.GetMouseButtonUp (0)) { 
			followVaseBlueItem = false; 
		} 

		if (followVaseBlueItem) {
			// The item is pinned to the cursor's world x and y, with z set to 0.
			VaseBlueItem.transform.position = new Vector3 (Camera.main.ScreenToWorldPoint (Input.mousePosition).x, Camera.main.ScreenToWorldPoint (Input.mousePosition).y, 0f); 
		}

		// While not held, the item is put back at its slot every frame, so a drop that does not
		// trigger a count returns it. The slots are Inventory1 for blue, Inventory3 for flower,
		// Inventory2 for white and Inventory4 for red.
		if (!followVaseBlueItem) {
			VaseBlueItem.transform.position = Inventory1Pos;
		}

		if (onVaseFlowerItem && Time.timeScale == 1f)  {
			if (Input.GetMouseButtonDown (0)) { 
				followVaseFlowerItem = true; 
			} 
		}

		if (Input.GetMouseButtonUp (0)) { 
			followVaseFlowerItem = false; 
		} 
		if (followVaseFlowerItem) {
			VaseFlowerItem.transform.position = new Vector3 (Camera.main.ScreenToWorldPoint (Input.mousePosition).x, Camera.main.ScreenToWorldPoint (Input.mousePosition).y, 0f); 
		}
		if (!followVaseFlowerItem) {
			VaseFlowerItem.transform.position = Inventory3Pos;
		}

		if (onVaseWhiteItem && Time.timeScale == 1f)  {
			if (Input.GetMouseButtonDown (0)) { 
				followVaseWhiteItem = true; 
			} 
		}

		if (Input.GetMouseButtonUp (0)) { 
			followVaseWhiteItem = false; 
		} 
		if (followVaseWhiteItem) {
			VaseWhiteItem.transform.position = new Vector3 (Camera.main.ScreenToWorldPoint (Input.mousePosition).x, Camera.main.ScreenToWorldPoint (Input.mousePosition).y, 0f); 
		}
		if (!followVaseWhiteItem) {
			VaseWhiteItem.transform.position = Inventory2Pos;
		}

		if (onVaseRedItem && Time.timeScale == 1f)  {
			if (Input.GetMouseButtonDown (0)) { 
				followVaseRedItem = true; 
			} 
		}

		if (Input.GetMouseButtonUp (0)) { 
			followVaseRedItem = false; 
		} 
		if (followVaseRedItem) {
			VaseRedItem.transform.position = new Vector3 (Camera.main.ScreenToWorldPoint (Input.mousePosition).x, Camera.main.ScreenToWorldPoint (Input.mousePosition).y, 0f); 
		}
		if (!followVaseRedItem) {
			VaseRedItem.transform.position = Inventory4Pos;
		}

		// Example: the fourth trigger raises VaseCount from 3 to 4; the next frame enters here,
		// sets it to 5, and never enters again.
		if (VaseCount == 4) {
			VaseCount = 5;
			JapanMainSource.clip = LevelFinish;
			JapanMainSource.Play ();
			OpenDoors = true;
			// The shadow is moved to x = -100 rather than disabled, which is the same way vases
			// are cleared away.
			WallShadow.transform.position = new Vector2 (-100f, 0f);
		}

		bool onDoors = Doors.GetComponent<SpriteRenderer> ().bounds.Contains (cursorPos);

		if (onDoors && OpenDoors && Time.timeScale == 1f) 
		{
			if (Input.GetMouseButtonDown (0)) {
				JapanMainSource.clip = JapanDoor;
				JapanMainSource.Play ();
				_animDoors.SetBool ("_doorsOpen", true);
				Arrow.SetActive (true);
				// NextLevel stays where the scene placed it until NextLevelPos moves it to the
				// origin one second later.
				Invoke ("NextLevelPos", 1f);
			}
		}

		bool onNextLevel = NextLevel.GetComponent<SpriteRenderer> ().bounds.Contains (cursorPos);

		if (onNextLevel && Time.timeScale == 1f) 
		{
			if (Input.GetMouseButtonDown (0)) {
				GoNext ();
			}
		}
	}

	/// <summary>
	/// Reached only through Invoke by name, so renaming it silently stops the call.
	/// </summary>
	void NextLevelPos() {
		NextLevel.transform.position = new Vector2 (0f, 0f);
	}

	/// <summary>
	/// Called by name through Invoke, like the other three Off methods.
	/// </summary>
	void OffVaseBlue() {
		VaseBlue.transform.position = new Vector2 (-100f, 0f);
		VaseBlueItem.SetActive (true);
	}
	void OffVaseFlower() {
		VaseFlower.transform.position = new Vector2 (-100f, 0f);
		VaseFlowerItem.SetActive (true);
	}
	void OffVaseWhite() {
		VaseWhite.transform.position = new Vector2 (-100f, 0f);
		VaseWhiteItem.SetActive (true);
	}
	void OffVaseRed() {
		VaseRed.transform.position = new Vector2 (-100f, 0f);
		VaseRedItem.SetActive (true);
	}
}
