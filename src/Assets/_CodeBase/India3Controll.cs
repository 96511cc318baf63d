/*
 * Runs a scene where clicking a small zodiac image shows or hides a large copy, and a red ball can
 * be dragged but always springs back to where it started. Start looks up the scene objects and
 * hides the large zodiac and the arrow. Update handles the zodiac toggle, the ball drag and the
 * door and next-level clicks. The door part matches India2Controll, but nothing in this class sets
 * OpenDoors to true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class India3Controll : MonoBehaviour, ILevelControll {

	private GameObject ZodiacBig;
	private GameObject ZodiacSmall;
	private GameObject RedBall;

	/// <summary>
	/// Counts zodiac clicks so that every second click closes the large image.
	/// </summary>
	private int zodiacCount;

	private bool followRedBall;

	private Vector2 DefoultPos;

	public bool OpenDoors = false;
	private Animator _animDoorLeft;
	private Animator _animDoorRight;
	private GameObject Doors;
	private GameObject NextLevel;
	private GameObject Arrow;

	private AudioClip PickItem;
	private AudioSource IndiaMainSource;
	private AudioClip IndiaDoorClip;

	public void GoNext () {
		PlayerPrefs.SetInt("India3", 1);
		SceneManager.LoadScene ("India4");
	}

	private void Start () {
		IndiaDoorClip = Resources.Load <AudioClip> ("Audio/Sound/India/IndiaDoors");
		PickItem = Resources.Load <AudioClip> ("Audio/Sound/Egypt/MenuButton");
		IndiaMainSource = GameObject.Find ("IndiaMainSource").GetComponent<AudioSource> ();

		NextLevel = GameObject.Find ("NextLevel");
		_animDoorLeft = GameObject.Find ("DoorLeft").GetComponent <Animator>();
		_animDoorRight = GameObject.Find ("DoorRight").GetComponent <Animator>();
		Doors = GameObject.Find ("Doors");
		Arrow = GameObject.Find ("Arrow");
		Arrow.SetActive (false);

		RedBall = GameObject.Find ("RedBall");
		// Spawn position of the ball. There is no drop target, so the ball always returns here.
		DefoultPos = RedBall.transform.position;

		ZodiacBig = GameObject.Find ("ZodiacBig");
		ZodiacBig.SetActive (false);
		ZodiacSmall = GameObject.Find ("ZodiacSmall");
	}
	
	private void Update () {
		Vector2 posMouse = Camera.main.ScreenToWorldPoint (Input.mousePosition);

		//ZodiacSmall
		bool MouseOnIconZodiacSmall = ZodiacSmall.GetComponent<SpriteRenderer> ().bounds.Contains (posMouse);
		if (MouseOnIconZodiacSmall && Input.GetMouseButtonDown (0)) {
			IndiaMainSource.clip = PickItem;
			IndiaMainSource.Play ();
			ZodiacBig.SetActive(true);
			// Example: the first click sets the count to 1 and shows the big zodiac. The second
			// click raises it to 2, so the check below resets it to 0 and hides the image in the
			// same frame.
			zodiacCount++;
		}

		if (zodiacCount > 1) {
			zodiacCount = 0;
			ZodiacBig.SetActive(false);
		}

		//Red
		bool MouseOnIconRedBall = RedBall.GetComponent<SpriteRenderer> ().bounds.Contains (posMouse);
		if (MouseOnIconRedBall) {
			
			// Unlike the India2 balls, this pick plays no sound.
			if (Input.GetMouseButtonDown (0)) {
				followRedBall = true;
			}
		}
		
		if (Input.GetMouseButtonUp (0)) {
			followRedBall = false;
		}
		
		if (followRedBall) {
			RedBall.transform.position = new Vector3(Camera.main.ScreenToWorldPoint (Input.mousePosition).x, Camera.main.ScreenToWorldPoint (Input.mousePosition).y, 0);
		} 
		
		if (!followRedBall) {
			// Applied every frame while the ball is not held, so the ball can never be left
			// anywhere else.
			RedBall.transform.position = DefoultPos;
		}

		//NextLevel
		bool OnMouseDoors = Doors.GetComponent<SpriteRenderer> ().bounds.Contains (posMouse);
		// Works only after OpenDoors has been set to true from outside this class, for example
		// through the Inspector.
		if (OnMouseDoors && OpenDoors && Input.GetMouseButtonDown (0)) {
			IndiaMainSource.clip = IndiaDoorClip;
			IndiaMainSource.Play ();
			_animDoorLeft.SetBool ("_doorleftOpen", true);
			_animDoorRight.SetBool ("_doorrightOpen", true);
			Arrow.SetActive (true);
			// As in India2, this depends on the string name NextLevelPos staying the same.
			Invoke ("NextLevelPos", 1.0f);
		}
		bool OnMouseNextLevel = NextLevel.GetComponent<SpriteRenderer> ().bounds.Contains (posMouse);
		if (OnMouseNextLevel && Input.GetMouseButtonDown (0)) {
			GoNext ();
		}
	}

	private void NextLevelPos () {
		NextLevel.transform.position = new Vector2 (0, 0);
	}
}
