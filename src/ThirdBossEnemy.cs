/*
 * Boss controller with the same ranges as SecondBossAI: it moves beyond 2 units, attacks at 1 or
 * less, keeps its mode between the two, and walks only within 7 units. Attacking works
 * differently. Attack raises PlayerHealth.losePower and starts WaitSeconds. WaitSeconds holds
 * playAnim false, waits a random 0 to 5 seconds, sets isAttacking, plays a random clip from
 * animationsclip, and waits one length of "idle". It then clears isAttacking and losePower. The
 * flag is therefore up during the random wait too. StopAttacking idles once
 * player_Health1.curHealth is exactly 0.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class ThirdBossEnemy : MonoBehaviour
{
	public Transform target;
	public int moveSpeed;
	public int rotationSpeed;
	public float maxDistance;
	public float distance;
	[NonSerialized]
	public static bool isAttacking;
	[NonSerialized]
	public static bool isEngaged;
	private bool playAnim = true;
	private Transform mytransform;
	public bool move;
	public bool attack;
	public player_Health1 ph;
	public BossHealth Bh;
	public AnimationClip[] animationsclip;
	
	public void Awake()
	{
		mytransform = transform;
	}
	
	// Use this for initialization
	void Start ()
	{
		target = GameObject.FindWithTag ("Player").transform;
		move = false;
		attack = false;

		maxDistance = 2.0f;
		animation.Play ("idle");
		animation.wrapMode = WrapMode.ClampForever;
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		distance = Vector3.Distance (target.position, mytransform.position);
		if (move)
			Move ();
		if (attack)
			Attack ();
		if (distance > maxDistance) {
			move = true;
			attack = false;
		} else if (distance <= 1) {
			move = false;
			attack = true;
		}
		StopAttacking ();
	}
	
	public void Move ()
	{
		if (distance < 7) {
			mytransform.rotation = Quaternion.Slerp (mytransform.rotation, Quaternion.LookRotation (target.position - mytransform.position), rotationSpeed * Time.deltaTime);

				
				animation.Play ("walk");
				animation.wrapMode = WrapMode.Loop;
				mytransform.position += mytransform.forward * moveSpeed * Time.deltaTime;
				
		}
	}
	
	public void Attack ()
	{
		// StartCoroutine runs WaitSeconds up to its first yield at once, so playAnim is false
		// before the next frame's call.
		if (playAnim) {
			// The flag stays raised until WaitSeconds ends the attack.
			PlayerHealth.losePower=true;
			StartCoroutine (WaitSeconds ());
			
			
		}
		
	}
	
	public void StopAttacking ()
	{
		ph=(player_Health1)target.GetComponent ("player_Health1");
		if (player_Health1.curHealth == 0) {
			attack = false;
			animation.Play ("idle");
			animation.wrapMode = WrapMode.Loop;
		}
	}
	
	public IEnumerator WaitSeconds ()
	{
		playAnim = false;
				
		//wait random seconds
		int randomWait=	UnityEngine.Random.Range(0,6);
		print("Wait" + randomWait + " seconds");
		yield return new WaitForSeconds(randomWait);
		
		// isAttacking is static, so it is shared by every instance of this class.
		isAttacking = true;
		//play attack with random animation
		animation.Play(animationsclip[UnityEngine.Random.Range(0,animationsclip.Length)].name);
		Debug.Log("isEngaged : " + isEngaged);
		// The wait uses the length of "idle", not the length of the clip that was just chosen.
		yield return new WaitForSeconds(animation["idle"].length);
		isAttacking = false;
		PlayerHealth.losePower=false;
		
		playAnim = true;
	}
	
}
