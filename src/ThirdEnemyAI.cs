/*
 * Drives an enemy that chases the object tagged Player and attacks it at close range. Update
 * measures the distance and acts on the move and attack flags set on the frame before. It then
 * sets them again: beyond maxDistance the enemy chases, within 1 it attacks, and between the two
 * it keeps the last choice. Attack raises PlayerHealth.losePower for two seconds, and attacking
 * stops once the player's health reads zero.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ThirdEnemyAI: MonoBehaviour {
  public  Transform target;

  public  int moveSpeed;

  public int rotationSpeed;

  public float maxDistance;

  public float distance;

  public AudioClip Enmyappare;
  public bool appareOnce;

private Transform mytransform;
private bool playAnim = true;

public	bool move;

public	bool attack;
 public player_Health1 ph;
 public EnemyHealth Eh;
 public static bool LosePower;


 public int Stopwalk=6;


	public void Awake () {

        mytransform = transform;

	}

	
	public void Start(){

			target = GameObject.FindWithTag("Player").transform;
			move=false;
			attack=false;
			// Overrides any value set in the inspector, so chasing stops at 2 units.
			maxDistance=2.0f;
			animation.Play("idle");
	}

	
	public void Update()
	{
	
           

        distance = Vector3.Distance(target.position, mytransform.position);
			if(move)
			{
			Move();
			}
			if(attack)
			{
			// Starts an attack every frame while attack is true; only one at a time waits to lower
			// the flag.
			StartCoroutine(Attack());
		

			}
        // With maxDistance 2, a distance of 1.5 matches neither branch, so an enemy that was
        // chasing keeps chasing until it is within 1.
        if (distance > maxDistance)
			{
			
				move=true;
				attack=false;
				
			}
        else if (distance <= 1)
		{
			
				move=false;
				attack=true;
      
        }

		StopAttacking();
	}

	
	public void Move()
	{
			
		

		transform.LookAt(target);


			 // Beyond 10 units the enemy only turns to face the player and does not advance.
			 if(distance<=10)
			 {
			transform.position += transform.forward* moveSpeed * Time.deltaTime;

				animation.Play("run");
				animation.wrapMode = WrapMode.Loop;

			 // Measured after this frame's step, unlike distance, which was taken before it.
			 if(Vector3.Distance(transform.position,target.position)<=maxDistance)
					{
					
					StartCoroutine(Attack());
						
					}
				 if(Vector3.Distance(transform.position,target.position)>Stopwalk)
				 {
				animation.Play("run");
				animation.wrapMode = WrapMode.Loop;
				 }
			 }
	}
	public IEnumerator Attack()
	{
	
	
			PlayerHealth.losePower=true;
	
			animation.CrossFade("attack double");
			// Only one attack at a time waits to lower the flag, so none lowers it under another.
			if(!playAnim)
				yield break;
			playAnim=false;

			yield return new WaitForSeconds(2);
	
			PlayerHealth.losePower=false;
			playAnim=true;
		
	}
		public void StopAttacking()
		{
		ph=(player_Health1)target.GetComponent("player_Health1");
		
			// Reads the static health on player_Health1, not the ph instance fetched above.
			if(player_Health1.curHealth==0)
			{
	
				attack=false;
				animation.Play("idle");
				animation.wrapMode = WrapMode.Loop;
			}
		}
		
		public void destry()
		{
		Eh=(EnemyHealth)target.GetComponent("ThirdEnemyHealth");
		
			if(Eh.curHealth==0)
			{
			
			// Removes only this AI component; the game object stays.
			Destroy(this);
		
			}
		}
}
