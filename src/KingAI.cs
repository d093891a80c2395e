using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Boss AI; the attack raises its own static flag for a fixed second.
/// </summary>
[System.Serializable]
public class KingAI : MonoBehaviour {

    public Transform target;
    public int moveSpeed;
    public int rotationSpeed;
    public float maxDistance;
    public float distance;



    private Transform mytransform; // this transform
    private bool playAnim = true;

    public bool move;
    public bool attack;

    public PlayerHealth ph;
    public EnemyHealth Eh;

    public static bool LosePower;
    public int Stopwalk = 6;

    void Awake()
    {

        mytransform = transform; // transform object cached 

    }

    // Use this for initialization
    void Start()
    {
        target = GameObject.FindWithTag("Player").transform;

        move = false;
        attack = false;

		//set maxdistance height ele check eindekhna ki playerja shuikeno po tor theke miror ki paicce na *******
		maxDistance = 2f;
		
		this.animation.Play("idle");

         
    }

    // Update is called once per frame
    void Update()
    {
        distance = Vector3.Distance(target.position, mytransform.position);
        Debug.Log(distance);

        if (move)
        {
            Move();
        }

        if (attack)
        {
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
        transform.LookAt(target);

        // Walks while the player is beyond maxDistance.
        if (Vector3.Distance(transform.position, target.position) > maxDistance)
        {
            this.transform.position += this.transform.forward * moveSpeed * Time.deltaTime;
            animation.Play("walk");
            animation.wrapMode = WrapMode.Loop;

            if (Vector3.Distance(transform.position, target.position) <= maxDistance) //false mane distance chara ele attck pro;y hea attck true hbe 
            {
                StartCoroutine(Attack());
            }

            if (Vector3.Distance(transform.position, target.position) <= Stopwalk)//enemy full coloe dance korbe player giye kothay dekhar jonno
            {
                animation.Play("idle");
                animation.wrapMode = WrapMode.Loop;
            }


        }


    }


    public IEnumerator Attack()
    {
        // This flag is KingAI's own, not the player health one used by other enemies.
        LosePower = true;
        animation.CrossFade("attack01");
        // Only one attack at a time waits to lower the flag, so none lowers it under another.
        if (!playAnim)
            yield break;
        playAnim = false;

        // play for animation length
        yield return new WaitForSeconds(1f);
        LosePower = false;
        playAnim = true;
        // idle rinain cz inout pell enemy run kore zatce
    }

    public void StopAttacking()
    {
        ph = (PlayerHealth)target.GetComponent("PlayerHealth");
        // Throws if the player lacks a PlayerHealth component.
        if (ph.curHealth == 0)
        {
            attack = false;
            animation.Play("celebrate");
            animation.wrapMode = WrapMode.Loop;
        }
    }

    public void destry()
    {
        Eh = (EnemyHealth)target.GetComponent("KingHealth");
        if (Eh.curHealth == 0)
        {
            Destroy(this);
        }

    }

}
