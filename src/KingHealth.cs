/*
 * Tracks a boss's health, draws it as a fixed text box, and runs its death once health reaches
 * zero. Sword hits while the player's attack flag is raised take 5 points. Update then plays the
 * death pose, removes physics, the AI and this component, and through the dead and first flags
 * scores once and destroys the object ten seconds later.
 */
using UnityEngine;

[System.Serializable]
public class KingHealth : MonoBehaviour {

	public int maxHealth;
	public int curHealth;
	
	
	// Use this for initialization
	public float healthBarLength; //set length
	public float delay;
	
	public bool dead;
	public bool first;

    public GameObject Enemy;

    public bool isCreated;

	
	public KingHealth(){
	maxHealth=100;
	curHealth=100;
	delay=10f;
		
	}
	
	void Start () {
        healthBarLength = Screen.width / 2;
		dead=false;
		first=false;

		
	}
	
	// Update is called once per frame
	void Update () {
		if(curHealth<=0){
			curHealth=0;
			
			
			this.animation.Play("die");
			this.animation.wrapMode = WrapMode.ClampForever;
			Destroy(rigidbody);
			Destroy(GetComponent("CapsuleCollider"));
            // Destroy takes effect at frame end, so the rest of this Update still runs.
            Destroy(GetComponent("KingAI"));
            Destroy(GetComponent("KingHealth"));

			
			if(first==false){
				dead=true;
				first=true;
				playerDead();
			}
			
			
			
			
			
			
		}
		
	}
	
	void OnGUI(){
		GUI.Box(new Rect(20,100,healthBarLength,20),curHealth + "/" + maxHealth);
       
	}
	
	void OnCollisionEnter(Collision col){
		if(col.gameObject.tag =="playersword" && PlayerController.LosePower){
				Debug.Log("alex");
			this.animation.Play("gethit");
			curHealth-=5;
				playerDead();
					
		
			
		}
		
		
	}
	
	/// <summary>
	/// Acts only after Update has set dead, so calls from hits before death do nothing.
	/// </summary>
	public void playerDead(){
			if(dead){
				
				dead=false;
				PlayerController.Score++;
				Destroy(gameObject,10);
			}
		
		
	}

}
