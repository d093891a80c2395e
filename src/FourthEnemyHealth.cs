using UnityEngine;

/// <summary>
/// Holds the enemy's health, draws its floating bar and on death opens the gate and counts the
/// kill.
/// </summary>
[System.Serializable]
public class FourthEnemyHealth : MonoBehaviour {

	public int maxHealth;
	public int curHealth;

	// Use this for initialization
	public float healthBarLength; //set length
	public float delay;
	
	public bool dead;
	public bool first;

    public GameObject Enemy;
    public GameObject door;

    public bool isCreated;
    public static bool destroyGate; 

	public Vector3 screenPosition;
	public Rect rect;
	float x;
	float y;
	Vector2 resolution;
	public GUIStyle healthImage;
	public FourthEnemyHealth(){
	maxHealth=100;
	curHealth=100;
	delay=10f;

		
	}

	void Start () {
		resolution= new Vector2 (Screen.width, Screen.height);
		// Scale against a 1280x800 reference, e.g. 1920 wide gives x = 1.5.
		x=Screen.width/1280f;
		y=Screen.height/800f;	
		dead=false;
		first=false;
	}
	
	// Update is called once per frame
	void Update () {
		if(curHealth<=0){
			curHealth=0;
			if(Screen.width!=resolution.x || Screen.height!=resolution.y){

				resolution= new Vector2 (Screen.width, Screen.height);
				x=resolution.x/1280;
				y=resolution.y/800;	
				
				
			}
			
			this.animation.Play("die02");
			this.animation.wrapMode = WrapMode.ClampForever;
            // Set on every frame of death until this component is gone, so the count can rise once
            // per remaining frame.
            destroyGate = true;
            general.count += 1;
			Destroy(rigidbody);
			Destroy(GetComponent("CapsuleCollider"));
            Destroy(GetComponent("FourthEnemyAI"));
            Destroy(GetComponent("FourthEnemyHealth"));

            if (isCreated == false)
            {
                // Spawned at the prefab's own position, not at the enemy.
                Instantiate(door);//the door is created once when the enemy dies
                isCreated = true;
            }
			
			if(first==false){
				dead=true;
				first=true;
				playerDead();
			}
			
			
			
			
			
			
		}
		
	}

    void OnGUI()
    {
        screenPosition = Camera.main.WorldToScreenPoint(transform.position);//screenposition=new vector3(x,y,z)
        screenPosition.y = Screen.height - (screenPosition.y + 1);
        // In proportion to health: 50 gives width 50 and 60 gives 60, times x.
        rect = new Rect(screenPosition.x - 30, screenPosition.y - 200, 100f * curHealth / maxHealth * x, 15 * y);//position,y,width
        GUI.Box(rect, string.Empty, healthImage);
    }

	
	//player sword is hitting the enemy
	void OnCollisionEnter(Collision col){
		//if losepower empty and gameobject tag name is player sword
		if(col.gameObject.tag =="playersword" && PlayerController.LosePower==true){
				Debug.Log("alex");
            this.animation.Play("hit");  //enemy hit
				// Each sword contact while the player's power flag is set costs 5, so 20 hits from
				// 100.
				curHealth-=5; //enemy health 5 decrease
				playerDead(); //equal zero mane curhealth is less or equal to zero then enemy dead so eparate process
					
		
			
		}
		
		
	}
	
	
	
	
	
	
	
	public void playerDead(){
			if(dead==true){
			
				dead=false;
				PlayerController.Score++; //after enemy dead i show the score value
				// Delay leaves time for the die animation before the object is removed.
				Destroy(gameObject,5);             //enemy is removed 5 seconds after death
			}
		
		
	}

}
