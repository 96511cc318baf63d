/*
 * Runs a keep-the-ball-up level: each click on Ball plays a kick sound, counts a touch and applies
 * one of four random upward forces. At twenty touches the finish clip plays, and half a second
 * later OffAll hides the ball and sets OpenDoors. BallTriggerReset can zero the count before that
 * point. Doors and NextLevel then give a click-to-open, click-to-continue exit that saves Italy10
 * and loads the level select scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Italy10Controll : MonoBehaviour, ILevelControll {

	private GameObject Ball;
	private Rigidbody2D _rigBall;
	private int RandomNumber;
	/// <summary>
	/// Touches since the last reset; public so BallTriggerReset can zero it.
	/// </summary>
	public int TouchCountBall;

	public bool OpenDoors;
	private Animator _animDoorLeft;
	private Animator _animDoorRight;
	private GameObject Doors;
	
	private GameObject NextLevel;
	private GameObject Arrow;

	private AudioSource ItalyDoorSource;
	private AudioClip ItalyDoor;

	private AudioSource ItalySource;
	private AudioClip LevelFinish;
	private AudioClip FootBall;

	public void GoNext()
	{
		PlayerPrefs.SetInt("Italy10", 1);
		SceneManager.LoadScene("ItalyLevelsSelect");
	}

	void Start () 
	{
		LevelFinish = Resources.Load<AudioClip>("Audio/Sound/Egypt/LevelFinish");
		ItalyDoorSource = GameObject.Find("ItalyDoorSource").GetComponent<AudioSource>();
		ItalyDoor = Resources.Load<AudioClip>("Audio/Sound/Italy/ItalyDoor");

		ItalySource = GameObject.Find("ItalySource").GetComponent<AudioSource>();
		FootBall = Resources.Load<AudioClip>("Audio/Sound/Italy/FootBall");

		NextLevel = GameObject.Find ("NextLevel");
		_animDoorLeft =  GameObject.Find ("DoorLeft").GetComponent<Animator>();
		_animDoorRight =  GameObject.Find ("DoorRight").GetComponent<Animator>();
		Doors =  GameObject.Find ("Doors");
		Arrow =  GameObject.Find ("Arrow");
		Arrow.SetActive(false);

		Ball = GameObject.Find ("Ball");
		_rigBall = GameObject.Find ("Ball").GetComponent<Rigidbody2D> ();
	}
	
	void Update ()
	{
		Vector2 mPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	
		if(Ball.GetComponent<SpriteRenderer> ().bounds.Contains (mPosition) && Time.timeScale ==1)
			if(Input.GetMouseButtonDown(0))
			{
				ItalySource.clip = FootBall;
				ItalySource.Play();
				TouchCountBall ++;
				Randomization ();
			}

		// Bumping the count to 21 keeps this block from running again, so the finish clip and
		// OffAll fire once.
		if(TouchCountBall == 20)
		{
			TouchCountBall = 21;
			ItalySource.clip = LevelFinish;
			ItalySource.Play();
			Invoke("OffAll",0.5f);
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

	void OffAll()
	{
		Ball.transform.position = new Vector2 (-100, 0);
		Ball.SetActive (false);
		OpenDoors = true;
	}

	void Randomization()
	{
		// Integer Random.Range excludes the upper bound, so it draws 1 to 4 and each value picks
		// one kick; for example, 3 gives 500 up plus 200 right.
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
		
		if(RandomNumber == 4)
		{
			Random4 ();	
		}
	}

	void Random1()
	{
		// Every kick applies the same 500 upward force plus a sideways push of 100 or 200, to the
		// left or right.
		_rigBall.AddForce(Vector3.up * 500f);
		_rigBall.AddForce (Vector3.right * 100f);
	}
	
	void Random2()
	{
		_rigBall.AddForce(Vector3.up * 500f);
		_rigBall.AddForce (Vector3.left * 100f);
	}	
	
	void Random3()
	{
		_rigBall.AddForce(Vector3.up * 500f);
		_rigBall.AddForce (Vector3.right * 200f);
	}
	
	void Random4()
	{
		_rigBall.AddForce(Vector3.up * 500f);
		_rigBall.AddForce (Vector3.left * 200f);
	}


}
