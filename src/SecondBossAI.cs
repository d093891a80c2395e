/*
 * Drives a boss that chases the object tagged "Player" and strikes it at close range. Each frame
 * Update measures the distance: beyond maxDistance (2) it sets move, at 1 or less it sets attack,
 * and between the two it keeps the previous mode. Move turns toward the player and walks only when
 * closer than 7 units. Attack raises PlayerHealth.losePower for one length of "attack double".
 * StopAttacking goes back to idle once the static player_Health1.curHealth is 0 or below.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class SecondBossAI : MonoBehaviour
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
	public AnimationClip[] animationsclip;

	public void Awake()
	{
		mytransform = transform;
	}

	public 	void Start ()
	{
		
		target = GameObject.FindWithTag ("Player").transform;
		move = false;
		attack = false;

		maxDistance = 2.0f;
		animation.Play ("idle");
		animation.wrapMode = WrapMode.ClampForever;
		
	}
	

	public 	void Update ()
	{
		distance = Vector3.Distance (target.position, mytransform.position);
		if (move)
			Move ();
		// An Attack coroutine starts in every frame while attack is true; playAnim lets one run at a
		// time.
		if (attack)
			StartCoroutine (Attack ());
		// Example: a boss that is walking and reaches 1.5 units keeps walking, because only 1 or
		// less switches it to attack.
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
			// The Slerp factor is rotationSpeed times the frame time, so at 5 and 0.02 s the boss
			// turns a tenth of the remaining angle each frame.
			mytransform.rotation = Quaternion.Slerp (mytransform.rotation, Quaternion.LookRotation (target.position - mytransform.position), rotationSpeed * Time.deltaTime);
			
			animation.Play ("walk");
			animation.wrapMode = WrapMode.Loop;
			mytransform.position += mytransform.forward * moveSpeed * Time.deltaTime;
			
		}
	}

	public IEnumerator Attack ()
	{
		// playAnim stays false for the whole wait, so the coroutines started in later frames
		// return at once and the flag is lowered only once per swing.
		if (playAnim) {
			playAnim=false;
			PlayerHealth.losePower=true;			
			animation.Play ("attack double");			
			yield return new WaitForSeconds (animation ["attack double"].length);			
			PlayerHealth.losePower=false;			
			playAnim=true;
		}

	}

	public void StopAttacking ()
	{
		// The health check below reads the static player_Health1.curHealth, not the instance
		// stored in ph.
		ph=(player_Health1)target.GetComponent ("player_Health1");
		if (player_Health1.curHealth <= 0) {
			attack = false;
			animation.Play ("idle");
			animation.wrapMode = WrapMode.Loop;
		}
	}
}
