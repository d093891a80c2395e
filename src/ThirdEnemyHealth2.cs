/*
 * Works like ThirdEnemyHealth, except that on death it removes the object tagged loha instead of
 * the wooden door. A sword hit takes 5 health while PlayerController.LosePower is set, so full
 * health falls in 20 hits. The static destroy and spidiCreate flags belong to this class alone.
 */
using UnityEngine;

public class ThirdEnemyHealth2: MonoBehaviour {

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
			spidiCreate=true;
			// FindGameObjectWithTag returns a single object, so only one match is removed.
			dstr=GameObject.FindGameObjectWithTag("loha");
			Destroy(dstr);
			animation.wrapMode = WrapMode.Once;
			Destroy(rigidbody);
			Destroy(GetComponent("CapsuleCollider"));
			Destroy(GetComponent("ThirdEnemyAI"));
			Destroy(GetComponent("ThirdEnemyHealth2"));
			// isCreated and first guard the spawn and the payout, so each happens once even if
			// this branch runs again before the component is gone.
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
 screenPosition.y = Screen.height - (screenPosition.y + 1);
 
 // At 40 of 100 health the bar is 40 times x.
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
				// From 100, twenty hits of 5 reach exactly 0.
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

				// The whole object is removed 5 seconds later, after die02 has had time to play.
				Destroy(gameObject,5);
				}
			}
}
