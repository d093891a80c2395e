/*
 * Drives a boss that chases the object tagged Player and, once close, plays random attack clips
 * after a random delay. Each Update measures the distance and acts on the move and attack flags
 * left by the previous frame. It then sets them again from the new distance, so a change takes
 * effect one frame later. The static isAttacking flag is raised only while an attack clip holds.
 * StopAttacking switches to idle once the player's static health reaches 0.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class BossEnemy : MonoBehaviour
{
	public Transform target;
	public int moveSpeed;
	public int rotationSpeed;
	public float maxDistance;
	public float distance;
    public static bool isAttacking; 
    public static bool isEngaged;
    bool playAnim = true;
	Transform mytransform;
	public bool move,attack;
	public player_Health1 ph;
    public BossHealth Bh;
    public AnimationClip[]animationsclip;
    void  Awake ()
	{
		mytransform = transform;
	}

void  Start ()
	{
		target = GameObject.FindWithTag("Player").transform;
		move = false;
		attack = false;
		maxDistance = 2.0f;
		animation.Play("casting");
		animation.wrapMode = WrapMode.ClampForever;
        
	}

void  Update ()
	{
		distance = Vector3.Distance (target.position,mytransform.position);
		if (move)
			Move();
		if (attack) 
			Attack();
		// Between 1 and maxDistance (2) neither branch runs, so move and attack keep their last
		// values.
		if (distance>maxDistance) {
			move = true;
			attack = false;
		}
		else if (distance<=1) {
			move = false;
			attack = true;
		}

             
		StopAttacking ();
	}
void  Move (){

		// Chasing happens only within 7 units; farther away the boss keeps its pose and position.
		// The turn uses rotationSpeed times the frame time as the Slerp fraction.
		if (distance < 7) {
         
                mytransform.rotation = Quaternion.Slerp (mytransform.rotation, 
              Quaternion.LookRotation (target.position - mytransform.position),
              rotationSpeed * Time.deltaTime);
            
            animation.Play("walk");
            animation.wrapMode = WrapMode.Loop;
            mytransform.position += 
        mytransform.forward * moveSpeed * Time.deltaTime;
        
		}

	}

void Attack()
	{
        
         
         // playAnim gates WaitSeconds, so only one attack sequence runs at a time even though
         // Attack is called every frame while attack is true.
         if(playAnim)
            StartCoroutine(WaitSeconds()) ; 
        
        
      		
              
        	
    }

    public void StopAttacking(){
    	ph=(player_Health1)target.GetComponent("player_Health1");
        if (player_Health1.curHealth == 0){
            attack = false;
            animation.Play("idle");
		    animation.wrapMode = WrapMode.Loop;
        }
	}


    public virtual IEnumerator WaitSeconds()
    {

        playAnim = false ;
            
        // Integer Random.Range excludes the upper bound, so the wait is 0 to 5 whole seconds.
        int randomWait = Random.Range(0, 6) ;
        print("Wait" + randomWait + " seconds") ;
            	
        yield return new WaitForSeconds(randomWait) ;
            
        isAttacking = true ; 
        animation.Play(animationsclip[Random.Range(0, animationsclip.Length)].name);
        Debug.Log("isEngaged : " +isEngaged);
        // The hold lasts as long as the attack01 clip, whichever clip was picked.
        yield return new WaitForSeconds(animation["attack01"].length) ;
            
        isAttacking = false ; 
        // Setting playAnim again only after the hold lets the next Attack call start a new
        // sequence.
        playAnim = true;
            
        
        
    }

}
