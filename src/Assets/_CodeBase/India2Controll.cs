/*
 * Runs a drag-and-drop puzzle scene with three coloured balls and four inventory slots. Start
 * records each slot's position and gives every ball a starting slot, and Update then keeps each
 * ball either under the mouse while it is dragged or on its stored slot. The public
 * colour-and-slot methods are the only code that changes where a ball rests. Once green rests on
 * slot 1, red on slot 2 and yellow on slot 4, OpenDoors becomes true. After that, clicking the
 * doors animates them open and brings the NextLevel sprite forward, and clicking that sprite saves
 * progress and loads the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class India2Controll : MonoBehaviour, ILevelControll {

	private GameObject YellowBall;
	private GameObject GreenBall;
	private GameObject RedBall;

	private GameObject Inventory1;
	private GameObject Inventory2;
	private GameObject Inventory3;
	private GameObject Inventory4;
	/// <summary>
	/// Slot positions are captured once in Start, so a Place method called before Start stores the
	/// default (0,0) instead of a real slot.
	/// </summary>
	private Vector2 Inventory1Pos;
	private Vector2 Inventory2Pos;
	private Vector2 Inventory3Pos;
	private Vector2 Inventory4Pos;

	private bool followRed;
	private bool followYellow;
	private bool followGreen;

	public bool Invenory1Use;
	public bool Invenory2Use;
	public bool Invenory3Use;
	public bool Invenory4Use;

	/// <summary>
	/// Resting positions that the balls snap back to whenever they are not being dragged.
	/// </summary>
	private Vector2 LastRedPlace;
	private Vector2 LastGreenPlace;
	private Vector2 LastYellowPlace;

	public bool OpenDoors = false;
	private Animator _animDoorLeft;
	private Animator _animDoorRight;
	private GameObject Doors;
	private GameObject NextLevel;
	private GameObject Arrow;

	private AudioClip LevelFinish;
	private AudioClip PickItem;
	private AudioSource IndiaMainSource;
	private AudioClip IndiaDoorClip;

	/// <summary>
	/// Stores 1 under the key "India2" before loading "India3", so the saved progress is written
	/// even though the scene changes right after.
	/// </summary>
	public void GoNext () {
		PlayerPrefs.SetInt("India2", 1);
		SceneManager.LoadScene ("India3");
	}
	
	private void Start () {
		IndiaDoorClip = Resources.Load <AudioClip> ("Audio/Sound/India/IndiaDoors");
		PickItem = Resources.Load <AudioClip> ("Audio/Sound/Egypt/MenuButton");
		LevelFinish = Resources.Load <AudioClip> ("Audio/Sound/Egypt/LevelFinish");
		IndiaMainSource = GameObject.Find ("IndiaMainSource").GetComponent<AudioSource> ();

		NextLevel = GameObject.Find ("NextLevel");
		_animDoorLeft = GameObject.Find ("DoorLeft").GetComponent <Animator>();
		_animDoorRight = GameObject.Find ("DoorRight").GetComponent <Animator>();
		Doors = GameObject.Find ("Doors");
		Arrow = GameObject.Find ("Arrow");
		Arrow.SetActive (false);

		GreenBall = GameObject.Find ("GreenBall");
		RedBall = GameObject.Find ("RedBall");
		YellowBall = GameObject.Find ("YellowBall");

		Inventory1 = GameObject.Find ("Inventory1");
		Inventory2 = GameObject.Find ("Inventory2");
		Inventory3 = GameObject.Find ("Inventory3");
		Inventory4 = GameObject.Find ("Inventory4");

		Inventory1Pos = Inventory1.transform.position;
		Inventory2Pos = Inventory2.transform.position;
		Inventory3Pos = Inventory3.transform.position;
		Inventory4Pos = Inventory4.transform.position;

		// Starting layout is green on slot 2, red on slot 4 and yellow on slot 1, which differs
		// from the winning layout checked in Update.
		GreenPlace2 ();
		RedPlace4 ();
		YellowPlace1 ();

		YellowBall.transform.position = LastYellowPlace;
		GreenBall.transform.position = LastGreenPlace;
		RedBall.transform.position = LastRedPlace;
	}
	
	private void Update () {

		// One world-space mouse point is reused for every hover test this frame;
		// ScreenToWorldPoint gives a Vector3 whose z is dropped here.
		Vector2 posMouse = Camera.main.ScreenToWorldPoint (Input.mousePosition);

		//GreenBall
		bool MouseOnIconGreenBall = GreenBall.GetComponent<SpriteRenderer> ().bounds.Contains (posMouse);
		if (MouseOnIconGreenBall) {
			
			if (Input.GetMouseButtonDown (0)) {
				IndiaMainSource.clip = PickItem;
				IndiaMainSource.Play ();
				// Pressing on green also clears followRed. The red check below runs after this, so
				// it can set followRed again if the cursor is over red too.
				followRed = false;
				followGreen = true;
			}
		}
		
		// Releasing the button anywhere ends the drag, whether or not the cursor is still over the
		// ball.
		if (Input.GetMouseButtonUp (0)) {
			followGreen = false;
		}
		
		if (followGreen) {
			GreenBall.transform.position = new Vector3(Camera.main.ScreenToWorldPoint (Input.mousePosition).x, Camera.main.ScreenToWorldPoint (Input.mousePosition).y, 0);
		} 

		// This runs every frame the ball is not dragged, so a dropped ball jumps straight back to
		// LastGreenPlace unless a GreenPlace method has moved that position.
		if (!followGreen) {
			GreenBall.transform.position = LastGreenPlace;
		}

		//RedBall
		bool MouseOnIconRedBall = RedBall.GetComponent<SpriteRenderer> ().bounds.Contains (posMouse);
		if (MouseOnIconRedBall) {
			
			if (Input.GetMouseButtonDown (0)) {
				IndiaMainSource.clip = PickItem;
				IndiaMainSource.Play ();
				followRed = true;
			}
		}
		
		if (Input.GetMouseButtonUp (0)) {
			followRed = false;
		}
		
		if (followRed) {
			RedBall.transform.position = new Vector3(Camera.main.ScreenToWorldPoint (Input.mousePosition).x, Camera.main.ScreenToWorldPoint (Input.mousePosition).y, 0);
		} 
		
		if (!followRed) {
			RedBall.transform.position = LastRedPlace;
		}

		//YellowBall
		bool MouseOnIconYellowBall = YellowBall.GetComponent<SpriteRenderer> ().bounds.Contains (posMouse);
		if (MouseOnIconYellowBall) {
			
			if (Input.GetMouseButtonDown (0)) {
				IndiaMainSource.clip = PickItem;
				IndiaMainSource.Play ();
				followYellow = true;
			}
		}
		
		if (Input.GetMouseButtonUp (0)) {
			followYellow = false;
		}
		
		if (followYellow) {
			YellowBall.transform.position = new Vector3(Camera.main.ScreenToWorldPoint (Input.mousePosition).x, Camera.main.ScreenToWorldPoint (Input.mousePosition).y, 0);
		} 
		
		if (!followYellow) {
			YellowBall.transform.position = LastYellowPlace;
		}

		//NextLevel
		bool OnMouseDoors = Doors.GetComponent<SpriteRenderer> ().bounds.Contains (posMouse);
		// Doors only react after the puzzle is solved. The pick clip is swapped for the door clip
		// on the shared AudioSource.
		if (OnMouseDoors && OpenDoors && Input.GetMouseButtonDown (0)) {
			IndiaMainSource.clip = IndiaDoorClip;
			IndiaMainSource.Play ();
			_animDoorLeft.SetBool ("_doorleftOpen", true);
			_animDoorRight.SetBool ("_doorrightOpen", true);
			Arrow.SetActive (true);
			// Invoke uses the method name as a string, so renaming NextLevelPos would break this
			// call without any compile error.
			Invoke ("NextLevelPos", 1.0f);
		}
		bool OnMouseNextLevel = NextLevel.GetComponent<SpriteRenderer> ().bounds.Contains (posMouse);
		// This click is not checked against OpenDoors, so it works wherever the NextLevel sprite
		// currently sits.
		if (OnMouseNextLevel && Input.GetMouseButtonDown (0)) {
			GoNext ();
		}

		// The !OpenDoors term makes the finish sound play only once. Without it the clip would
		// restart every frame after the puzzle was solved.
		if (LastGreenPlace == Inventory1Pos && LastRedPlace == Inventory2Pos && LastYellowPlace == Inventory4Pos && !OpenDoors) {
			IndiaMainSource.clip = LevelFinish;
			IndiaMainSource.Play ();
			OpenDoors = true;
		}

	}

	private void NextLevelPos () {
		// Moves the NextLevel sprite to the world origin one second after the doors start opening.
		NextLevel.transform.position = new Vector2 (0, 0);
	}

	public void GreenPlace1 () {
		LastGreenPlace = Inventory1Pos;
	}

	public void GreenPlace2 () {
		LastGreenPlace = Inventory2Pos;
	}

	public void GreenPlace3 () {
		LastGreenPlace = Inventory3Pos;
	}

	public void GreenPlace4 () {
		LastGreenPlace = Inventory4Pos;
	}

	public void RedPlace1 () {
		LastRedPlace = Inventory1Pos;
	}

	public void RedPlace2 () {
		LastRedPlace = Inventory2Pos;
	}

	public void RedPlace3 () {
		LastRedPlace = Inventory3Pos;
	}

	public void RedPlace4 () {
		LastRedPlace = Inventory4Pos;
	}

	public void YellowPlace1 () {
		LastYellowPlace = Inventory1Pos;
	}

	public void YellowPlace2 () {
		LastYellowPlace = Inventory2Pos;
	}

	public void YellowPlace3 () {
		LastYellowPlace = Inventory3Pos;
	}

	public void YellowPlace4 () {
		LastYellowPlace = Inventory4Pos;
	}
}
