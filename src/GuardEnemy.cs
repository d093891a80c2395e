using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Guard chaser; it only moves when the player is within 7 units and never looks up its target
/// itself, so target must be set in the inspector.
/// </summary>
[System.Serializable]
public class GuardEnemy : MonoBehaviour {

    public Transform target;
    public int moveSpeed;
    public int rotationSpeed;
    public float maxDistance;
    public float distance;


    private Transform mytransform; // this transform
    private bool playAnim = true;

    public bool move;
    public bool attack;

    public player_Health1 ph;
    public BossHealth Bh;
    public GuardHealth Gh;

    public static bool LosePower;

    void Awake()
    {

        mytransform = transform; // transform object cached 	
    }

    // Use this for initialization
    void Start()
    {
     
        move = false;//mane if cannot see player or player away
        attack = false;//cz enemy can attack on move
		//set maxdistance height ele check eindekhna ki playerja shuikeno po tor theke miror ki paicce na *******
		maxDistance = 2f;
		
        this.animation.wrapMode = WrapMode.Loop;
    }

    // Update is called once per frame
    void Update()
    {
        distance = Vector3.Distance(target.position, mytransform.position); //collecting distance in between enemy and player

        if (move)
        {
            Move();
        }



        if (attack)
        {
            // Starts an attack every frame in range; only one at a time waits to lower the flag.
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



        StopAttacking();
    }

    public void Move()
    {
        if (distance <7)
        {
            // Turns gradually toward the player at rotationSpeed, then steps forward along its
            // current facing.
            mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(target.position - mytransform.position), rotationSpeed * Time.deltaTime);
            animation.Play("run");
            animation.wrapMode = WrapMode.Loop;
            mytransform.position += mytransform.forward * moveSpeed * Time.deltaTime;
        }




    }

    public IEnumerator Attack()
    {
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
        // Looks on the player's transform, not on the guard.
        Gh = (GuardHealth)target.GetComponent("GuardHealth");
        if (Gh.curHealth == 0)
        {
            Destroy(this);
        }

    }
}
