/*
 * Controls a regular enemy that chases the object tagged Player and attacks within maxDistance (2
 * units). Start plays an appearance sound. Each Update acts on the move and attack flags from the
 * previous frame, then sets them from the current distance. Attacking raises the static
 * PlayerHealth.losePower for the length of the attack clip. StopAttacking idles the enemy once the
 * player's static health is 0.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class EnemyAI : MonoBehaviour 
{

	public Transform target;
	public int moveSpeed;
	public int rotationSpeed;
	public float maxDistance;
	public float distance;
    public AudioClip Enmyappare;
    public bool appareOnce;
    Transform mytransform;
    bool playAnim = true;
	public bool move,attack;
	public player_Health1 ph;
	public EnemyHealth Eh;
   public static bool LosePower;
    public int Stopwalk=6;
	
	void Awake ()
	{
		mytransform = transform;
	}

void  Start ()
	{
        target = GameObject.FindWithTag("Player").transform;
        move = false;
        attack = false;
        audio.PlayOneShot(Enmyappare);
        appareOnce=true;
        maxDistance = 2.0f;
        animation.Play("idle");
    }

    void Update()
    {
        distance = Vector3.Distance(target.position, mytransform.position);
        
        if (move)
            Move();
        // Attack is started as a coroutine every frame while attack is true, so losePower is
        // raised again each frame the enemy stays in range.
        if (attack)
            StartCoroutine(Attack());

        if (distance > maxDistance)
        {
            move = true;
            attack = false;
        }
        else if (distance <= maxDistance)
        {
            move = false;
            attack = true;
        }
        
        StopAttacking();
    }
void  Move ()
	{
        transform.LookAt(target);
        transform.position +=  transform.forward * moveSpeed * Time.deltaTime;
        animation.Play("run");
        animation.wrapMode = WrapMode.Loop;
       // Past Stopwalk units (6 by default) the idle clip replaces run, while the position still
       // advances this frame.
       if(distance > Stopwalk){
        animation.Play("idle");
        animation.wrapMode = WrapMode.Loop;
       }
    }
	
	
	

   public  IEnumerator Attack()
    {
        PlayerHealth.losePower = true;
        Debug.Log(PlayerHealth.losePower);
        animation.CrossFade("attack double");
        // Only one attack at a time waits to lower the flag, so none lowers it under another.
        if (!playAnim)
            yield break;
        playAnim = false;
        yield return new WaitForSeconds(animation["attack double"].length);
        PlayerHealth.losePower = false;
        playAnim = true;
    }
	
 void StopAttacking ()
	{
		// The check reads the static player_Health1.curHealth, so it follows the player's health
		// whichever instance ph holds.
		ph = (player_Health1)target.GetComponent("player_Health1");
		if (player_Health1.curHealth == 0)
		{
			attack = false;
		    animation.Play("idle");
		    animation.wrapMode = WrapMode.Loop;
		}
		
	}
	
	void destry(){
		Eh = (EnemyHealth)target.GetComponent("EnemyHealth");
		
		if(Eh.curHealth == 0)
			Destroy(this);
		
	}
}
