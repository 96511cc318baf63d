/*
 * Runs a keypad puzzle level. Clicking the inventory icon plays a pick sound and moves the
 * calculator panel on screen. The public Enter methods append digits to a shared input string, and
 * EnterApply compares that string with a fixed code. A match hides the panel, sets OpenDoors and
 * queues the finish sound. After that, a click on the doors plays the door sound, starts the open
 * animation, shows the arrow and, one second later, moves NextLevel to the origin, where a click
 * saves progress and loads the next scene. Every sound goes through one AudioSource, so each Play
 * replaces the clip before it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Egypt7Controller : MonoBehaviour , ILevelControll{
	private Text CalLabel;
	/// <summary>
	/// Digits typed so far. It starts null, and C# string concatenation treats null as empty, so
	/// the first Enter call yields a one-digit string such as "3".
	/// </summary>
	private string TextInput;
	private GameObject Cal;
	/// <summary>
	/// Update copies this into Cal's position every frame, so moving the calculator means changing
	/// this field, not Cal's transform; (-1000, 0) is the hidden spot.
	/// </summary>
	private Vector2 CalPos;
	private Vector2 oldPos;
	private GameObject CalInventory;
	/// <summary>
	/// Becomes true only after a correct code; until then door clicks are ignored.
	/// </summary>
	public bool OpenDoors;

	private Animator _animDoors;
	private GameObject Doors;

	private GameObject NextLevel;
	private GameObject Arrow;
	//-----=_Sounds_=---------------
	private AudioClip CalculateError;
	private AudioClip CalculateAccept;
	private AudioClip CalculateButton;
	private AudioClip LevelFinish;
	private AudioClip CalculatePick;
	private AudioClip EgyptDoorClip;
	private AudioSource EgyptSourceDoors;
	//-----------------------------


	public void GoNext(){
		// Marks this level as done in PlayerPrefs, then switches to the next scene.
		PlayerPrefs.SetInt("Egypt7", 1);
		SceneManager.LoadScene("Egypt8");
	}

	void Start () {
		//-------------=_Sound_=--------------
		CalculateError = Resources.Load<AudioClip> ("Audio/Sound/Egypt/CalculateError");
		CalculateAccept = Resources.Load<AudioClip> ("Audio/Sound/Egypt/CalculateAccept");
		CalculateButton = Resources.Load<AudioClip> ("Audio/Sound/Egypt/CalculateButton");
		LevelFinish = Resources.Load<AudioClip> ("Audio/Sound/Egypt/LevelFinish");
		CalculatePick = Resources.Load<AudioClip> ("Audio/Sound/Egypt/MenuButton");
		EgyptDoorClip = Resources.Load<AudioClip>("Audio/Sound/Egypt/EgyptDoors");

		EgyptSourceDoors = GameObject.Find ("EgyptSourceDoors").GetComponent<AudioSource> ();
		//-----------------------------------
		NextLevel = GameObject.Find ("NextLevel");
		_animDoors = GameObject.Find ("Doors").GetComponent<Animator> ();
		Doors = GameObject.Find ("Doors");
		Arrow = GameObject.Find ("Arrow");
		// Arrow is found before it is hidden because GameObject.Find does not return inactive
		// objects; it is shown again when the doors open.
		Arrow.SetActive (false);
		//---------------------------------------------
			CalInventory = GameObject.Find("CalInventory");
			// Starts hidden; Update applies this to Cal on the first frame.
			CalPos = new Vector2(-1000, 0);
			Cal = GameObject.Find ("Cal");
			CalLabel = GameObject.Find("CalLabel").GetComponent<Text>();
		
	}
	
	// Update is called once per frame
	void Update () {
		//------------------
		
		Cal.transform.position = CalPos;
				// Refreshed every frame from TextInput, so the Enter methods and ClearLabel only
				// need to change the string.
				CalLabel.text = TextInput;
		
				Vector2 p = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				bool hitCal = CalInventory.GetComponent<SpriteRenderer> ().bounds.Contains (p);


		if (hitCal && Input.GetMouseButtonDown (0)) {
					//sound-----------
					EgyptSourceDoors.clip = CalculatePick;
					EgyptSourceDoors.Play ();
					//-----------------
					Cal.SetActive (true);
					// Uses screen-pixel values with integer division: a 1920x1080 screen gives
					// (960, 590), the centre raised by 50.
					CalPos = new Vector2 (Screen.width / 2, Screen.height / 2 + 50);
		
				}
		
				bool hitDoors = Doors.GetComponent<SpriteRenderer> ().bounds.Contains (p);
				if (hitDoors && OpenDoors && Input.GetMouseButtonDown (0)) {
					//sound-----------
					EgyptSourceDoors.clip = EgyptDoorClip;
					EgyptSourceDoors.Play ();
					//----------------
					_animDoors.SetBool ("_doorsOpen", true);
					Arrow.SetActive (true);
					// The NextLevel click test below has no OpenDoors check, so NextLevel's
					// position is the only gate; it reaches the origin one second after the doors
					// start opening.
					Invoke ("NextLevelPos", 1);
				}
				bool hitNextLevel = NextLevel.GetComponent<SpriteRenderer> ().bounds.Contains (p);
				if (hitNextLevel && Input.GetMouseButtonDown (0)) {
					GoNext ();
				}
		
				// -----------------------------
	}

	void NextLevelPos(){
		NextLevel.transform.position = new Vector2 (0, 0);
	}

	public void Enter0() {

		EgyptSourceDoors.clip = CalculateButton;
		EgyptSourceDoors.Play ();
		// Appends the digit as text, e.g. "34" + 5 gives "345".
		TextInput = TextInput + 0;
		
	}
	
	public void Enter1() {

		EgyptSourceDoors.clip = CalculateButton;
		EgyptSourceDoors.Play ();
		TextInput = TextInput + 1;
		
	}
	
	public void Enter2() {

		EgyptSourceDoors.clip = CalculateButton;
		EgyptSourceDoors.Play ();
		TextInput = TextInput + 2;
	}
	public void Enter3() {

		EgyptSourceDoors.clip = CalculateButton;
		EgyptSourceDoors.Play ();
		TextInput = TextInput + 3;
	}
	public void Enter4() {

		EgyptSourceDoors.clip = CalculateButton;
		EgyptSourceDoors.Play ();
		TextInput = TextInput + 4;
	}
	public void Enter5() {

		EgyptSourceDoors.clip = CalculateButton;
		EgyptSourceDoors.Play ();
		TextInput = TextInput + 5;
	}
	public void Enter6() {

		EgyptSourceDoors.clip = CalculateButton;
		EgyptSourceDoors.Play ();
		TextInput = TextInput + 6;
	}
	public void Enter7() {

		EgyptSourceDoors.clip = CalculateButton;
		EgyptSourceDoors.Play ();
		TextInput = TextInput + 7;
	}
	public void Enter8() {

		EgyptSourceDoors.clip = CalculateButton;
		EgyptSourceDoors.Play ();
		TextInput = TextInput + 8;
	}
	public void Enter9() {

		EgyptSourceDoors.clip = CalculateButton;
		EgyptSourceDoors.Play ();
		TextInput = TextInput + 9;
	}
	public void EnterApply() {
		// Needs an exact string match, so a missing or extra digit fails; the two ifs are mutually
		// exclusive.
		if (TextInput == "345045") {

			EgyptSourceDoors.clip = CalculateAccept;
			EgyptSourceDoors.Play ();
			// Sends the panel back to the hidden spot; TextInput is not cleared on success.
			CalPos = new Vector2 (-1000, 0);
			OpenDoors = true;
			// The finish clip starts 0.3 s later on the same source, cutting off the accept sound.
			Invoke("PlayLevelFinish",0.3f);
		}
		if (TextInput != "345045") {

			EgyptSourceDoors.clip = CalculateError;
			EgyptSourceDoors.Play ();
			// A wrong code empties the input, so the next attempt starts from scratch.
			TextInput = string.Empty;
		}

	}
	void PlayLevelFinish(){
		EgyptSourceDoors.clip = LevelFinish;
		EgyptSourceDoors.Play ();

	}

	public void ClearLabel() {
		// Clears the input silently; the label picks up the change on the next Update.
		TextInput = string.Empty;
	}
}
