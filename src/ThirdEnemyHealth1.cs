/*
 * Handles health, the floating bar and death in the same way as ThirdEnemyHealth, but deals 10
 * damage per sword hit, so full health falls in 10 hits. Its static destroy and spidiCreate belong
 * to this class and are separate from ThirdEnemyHealth's. On the death frame it removes the
 * wooddoor-tagged object, its own physics, AI and itself. It spawns door once and pays 5 points
 * before the object is destroyed after five seconds.
 */
using UnityEngine;

public class ThirdEnemyHealth1: MonoBehaviour {

	public int maxHealth=100;

	public int curHealth=100;

	public float healthBarLength;
	public float delay=10f;
	public bool dead;
	public bool first;
	public GameObject Enemy;
	public GameObject door;
	public bool isCreated;
	public static bool destroy;
	public GameObject dstr;
	public static bool spidiCreate;
	
	public Vector3 screenPosition;
	public Rect rect;
	
	private float x;
	private float y;
	
	private Vector2 resolution;
	
	public GUIStyle healthImage;
	
public	void Start () {
		resolution = new Vector2(Screen.width, Screen.height);
	x = Screen.width / 1280.0f;
	y = Screen.height / 800.0f;
		
		dead =false;
		first=false;
}

	// Update is called once per frame

	public void Update () {
		// The check is <= rather than ==, so health that drops below zero is still caught and then
		// clamped to 0.
		if(curHealth <= 0)
		{
			curHealth=0;
				// The bar scale is refreshed only here, after death; while the enemy is alive it
				// keeps the values from Start.
				if( Screen.width != resolution.x || Screen.height != resolution.y)

	 {
	resolution = new Vector2(Screen.width, Screen.height);
		x = resolution.x / 1280.0f;
		y = resolution.y / 800.0f;
	}
			animation.Play("die02");
			destroy=true;
			spidiCreate=true;
			dstr=GameObject.FindGameObjectWithTag("wooddoor");
			Destroy(dstr);
			animation.wrapMode = WrapMode.Once;
			Destroy(rigidbody);
			Destroy(GetComponent("CapsuleCollider"));
			Destroy(GetComponent("ThirdEnemyAI"));
			// This removal is deferred to the end of the frame, so the door spawn and payout below
			// still run.
			Destroy(GetComponent("ThirdEnemyHealth1"));
			if(!isCreated)
			{
			Instantiate(door);
			isCreated=true;
			}
			if(!first)
			{
			dead=true;
			first=true;
			playerDead();
			}
			
			}
		}
		
		public void OnGUI () {
		
		screenPosition = Camera.main.WorldToScreenPoint(transform.position);
 // Flips y because screen space counts from the bottom and GUI space from the top.
 screenPosition.y = Screen.height - (screenPosition.y + 1);
 
 // Width in proportion to health: at 25 of 100 health it is 25 times x.
 rect = new Rect(screenPosition.x-30,screenPosition.y-200 ,curHealth > 0 ? 100f*curHealth/maxHealth *x : 0,15*y);
 
		
		GUI.Box(rect,"", healthImage);
		
		
		}

	public void OnCollisionEnter(Collision col)
	{
		
			if(col.gameObject.tag=="playersword")
				{
				// Hits count only while the player's LosePower flag is up.
				if(PlayerController.LosePower)
				{
				Debug.Log("tester");
				animation.Play("hit");
				curHealth=curHealth-10;
				playerDead();
				
				}
		}
		
		
	}
	
	public void playerDead()
			{
				if(dead)
				{
				dead=false;
			
				PlayerController.Score+=5;

				Destroy(gameObject,5);
				}
			}
}
