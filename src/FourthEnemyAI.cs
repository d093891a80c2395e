using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Chases the player tagged "Player" and attacks within maxDistance. Start overwrites maxDistance
/// with 2 whatever the inspector holds.
/// </summary>
[System.Serializable]
public class FourthEnemyAI : MonoBehaviour {

	public Transform target;
	public int moveSpeed;
	public int rotationSpeed;
	
	public float maxDistance ;
	public float distance;
	
	public AudioClip Enmyappare;
	
	public bool appareOnce;
	
	
	private Transform mytransform; // this transform
	private bool playAnim = true;

    public bool move;
    public bool attack;

    public player_Health1 ph;
    public EnemyHealth Eh;
    public static bool LosePower;
    public int Stopwalk = 6;

    void Awake()
    {

        mytransform = transform; // transform object cached 	

    }

    // Use this for initialization
    void Start () {
        // Throws if no object is tagged "Player" when this starts.
        target = GameObject.FindWithTag("Player").transform;

        move = false;    
        attack = false;   
		
		//set maxdistance height ele check eindekhna ki playerja shuikeno po tor theke miror ki paicce na *******
		maxDistance = 2f;
		
		this.animation.Play("idle");
	}
	
	// Update is called once per frame
	void Update () {
        // Recomputed every frame before the move/attack flags are read, so those flags act on last
        // frame's decision.
        distance = Vector3.Distance(target.position, mytransform.position); //collecting distance in between enemy and player
        Debug.Log(distance);
        if (move)
        {
            Move();
        }

        if (attack)
        {
            // Starts an attack every frame while attack is true; only one at a time waits to lower
            // the flag.
            StartCoroutine(Attack());
        }
        
        if (distance <= maxDistance)//ai if can see player -- move = false cz enemy can attack if move on
        {
            move = false;      //cz enemy can attack on move
            attack = true;     //player near so can attack


        }
        else
        {

            move = true;  //if player is away can move
            attack = false;

        }
        // Runs after the flags are set, so a dead player overrides the attack chosen this frame.
        StopAttacking();
    }

    public void Move()
    {
        transform.LookAt(target);
		
		// Beyond 10 units the enemy only turns to face the player and does not advance.
		if(distance<=10){
        this.transform.position += this.transform.forward * moveSpeed * Time.deltaTime;
        animation.Play("run");
        animation.wrapMode = WrapMode.Loop;
		}
        if (Vector3.Distance(transform.position, target.position) <= maxDistance) //false mane distance chara ele attck pro;y hea attck true hbe 
        {
           
              StartCoroutine(Attack());
        }

        if (Vector3.Distance(transform.position, target.position) > Stopwalk)
        {
            animation.Play("run");
            animation.wrapMode = WrapMode.Loop;
        }
        }

    public IEnumerator Attack()
    {
        // Raised for the attack animation's length.
        PlayerHealth.losePower = true;
        animation.CrossFade("attack double");
        // Only one attack at a time waits to lower the flag, so none lowers it under another.
        if (!playAnim)
            yield break;
        playAnim = false;

            // play for animation length
        yield return new WaitForSeconds(animation["attack double"].length);
        PlayerHealth.losePower = false;
        playAnim = true;
        // idle rinain cz inout pell enemy run kore zatce
    }

    public void StopAttacking()
    {
        ph = (player_Health1)target.GetComponent("player_Health1");
        if (player_Health1.curHealth == 0)
        {
            attack = false;
            animation.Play("idle");
            animation.wrapMode = WrapMode.Loop;
        }
    }

    public void destry()
    {
        // Reads the component from the player's transform, not from this enemy.
        Eh = (EnemyHealth)target.GetComponent("ThirdEnemyHealth");
        if (Eh.curHealth == 0)
        {
            Destroy(this);
        }
    }
}
