using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class PlayerController : MonoBehaviour
{
	public float speed;
	public float JumpSpeed;
	public float gravity;
	public PlayerHealth ph;
	public EnemyHealth Eh;
	public KingHealth Kh;
	public AudioClip swordNotColide;
	public AudioClip swordColide;
	public bool keyDown;
	public AnimationClip[] animationsclip;
	public object attackAnimation;
	[NonSerialized]
	public static int Score;
	[NonSerialized]
	public static int redDaimond;
	[NonSerialized]
	public static int blueDaimond;
	[NonSerialized]
	public static bool LosePower; 
	private Vector3 moveDirection;

	// Use this for initialization
	void Start ()
	{
		// Totals are static so enemy and boss death handlers can add rewards without holding a
		// reference to this component.
		Score = PlayerPrefs.GetInt ("coin");
		redDaimond = PlayerPrefs.GetInt ("reddaimandText");
		blueDaimond = PlayerPrefs.GetInt ("blueDaimondText");
		// A saved "ON" value of 0 means sound is enabled; every sound in these scripts checks the
		// same key.
		if (PlayerPrefs.GetInt ("ON") == 0)
						audio.PlayOneShot (backGroundSound);
	}
	
	public GameObject Skele;
	void OnGUI()
	{
		
	}
	public bool isCreated;
	[NonSerialized]
	public static GUIText Coins;
	public GUITexture attack1;
	public GUITexture attack2;
	public bool issound;
	[NonSerialized]
	public static bool isCollied;

	// Update is called once per frame
	void Update ()
	{
		
		// One click can trigger only one attack, because attack1 is tested first and attack2 sits
		// in the else branch.
		if (Input.GetMouseButtonDown (0) && attack1.HitTest (Input.mousePosition)) {
			StartCoroutine (AttackAnimation());
			if (issound) {
				if (PlayerPrefs.GetInt ("ON") == 0)
					audio.PlayOneShot (swordNotColide);
				keyDown = true;
				audio.loop = false;
			}
		} else if (Input.GetMouseButtonDown (0) && attack2.HitTest (Input.mousePosition)) {
			StartCoroutine (AttackAnimation2());
			if (issound) {
				// Which clip plays depends on the static isCollied flag, so a collision sound
				// plays only while another script has set it.
				if (isCollied) {
					if (PlayerPrefs.GetInt ("ON") == 0)
						audio.PlayOneShot (swordColide);
					audio.loop = false;
				} else if (!isCollied) {
					if (PlayerPrefs.GetInt ("ON") == 0)
						audio.PlayOneShot (swordNotColide);
					keyDown = true;
					audio.loop = false;
				}
				
			}
			
			
		} else {
			keyDown = false;
			audio.loop = false;
		}
		if (Input.GetButton ("Jump"))
			moveDirection.y = JumpSpeed;
	}

	IEnumerator AttackAnimation ()
	{
		
		// LosePower is the window in which enemy health scripts accept sword hits; outside it,
		// touching them does no damage.
		LosePower=true;
		Debug.Log ("true"); 
		animation.Play ("attack01");
		animation ["attack01"].speed = 2;
		issound = true;
		yield return new WaitForSeconds (1);
		LosePower=false;
		Debug.Log ("false"); 
	}
	IEnumerator AttackAnimation2 ()
	{
		
		LosePower = true;
		
		Debug.Log ("true"); 
		animation.Play ("attack02");
		animation ["attack02"].speed = 2;

		issound = true;
		// The clip plays at speed 2, so the damage window lasts its length over that speed, as long
		// as the visible swing.
		yield return new WaitForSeconds (animation ["attack02"].length / animation ["attack02"].speed);
		LosePower = false;
		Debug.Log ("false"); 
	}
	public AudioClip backGroundSound;

	public PlayerController ()
	{
		
		// The speed when walking
		speed = 6.0f;
		// when pressing "Jump" the player will jump at lest this amount


		JumpSpeed = 8.0f;
		// how fast does the character fall when not grounded
		gravity = 20.0f;
		
		moveDirection = Vector3.forward;
		// Making sure the default direction is correct
	}
	
}
