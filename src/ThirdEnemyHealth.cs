/*
 * Gives an enemy a floating health bar and handles its death. A sword hit takes 5 health while
 * PlayerController.LosePower is set. On the first Update after health reaches zero or below, the
 * enemy plays its death animation and raises the static destroy and spidiCreate flags. It also
 * removes the object tagged wooddoor, strips its physics, AI and this component, spawns door once,
 * and awards 5 points before the object is destroyed five seconds later.
 */
using UnityEngine;

public class ThirdEnemyHealth: MonoBehaviour {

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
	// Scale factors against a 1280 by 800 layout: at 1920 by 1080, x is 1.5 and y is 1.35.
	x = Screen.width / 1280.0f;
	y = Screen.height / 800.0f;
		
		dead =false;
		first=false;
}

	// Update is called once per frame

	public void Update () {
		if(curHealth <= 0)
		{
			curHealth=0;
				if( Screen.width != resolution.x || Screen.height != resolution.y)

	 {
	resolution = new Vector2(Screen.width, Screen.height);
		x = resolution.x / 1280.0f;
		y = resolution.y / 800.0f;
	}
			animation.Play("die02");
			destroy=true;
			// createSpider watches this flag, spawns its spidi and lowers the flag again.
			spidiCreate=true;
			dstr=GameObject.FindGameObjectWithTag("wooddoor");
			Destroy(dstr);
			animation.wrapMode = WrapMode.Once;
			Destroy(rigidbody);
			Destroy(GetComponent("CapsuleCollider"));
			Destroy(GetComponent("ThirdEnemyAI"));
			// Destroy takes effect at the end of the frame, so the rest of this branch still runs.
			Destroy(GetComponent("ThirdEnemyHealth"));
			if(!isCreated)
			{
			Instantiate(door);
			isCreated=true;
			}
			if(!first)
			{
			dead=true;
			first=true;
			// dead is raised only here and lowered at once by playerDead, so the score is paid a
			// single time; calls from OnCollisionEnter find it false and do nothing.
			playerDead();
			}
			
			}
		}
		
		public void OnGUI () {
		
		screenPosition = Camera.main.WorldToScreenPoint(transform.position);
 // WorldToScreenPoint counts y from the bottom and GUI counts from the top, so the value is
 // flipped.
 screenPosition.y = Screen.height - (screenPosition.y + 1);
 
 // In proportion to health: at 50 of 100 health the width is 50 times x; at 30, 30 times x.
 rect = new Rect(screenPosition.x-30,screenPosition.y-200 ,curHealth > 0 ? 100f*curHealth/maxHealth *x : 0,15*y);
 
		
		GUI.Box(rect,"", healthImage);
		
		
		}

	public void OnCollisionEnter(Collision col)
	{
		
			if(col.gameObject.tag=="playersword")
				{
				if(PlayerController.LosePower)
				{
				Debug.Log("tester");
				animation.Play("hit");
				curHealth=curHealth-5;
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
