/*
 * Drives an ordinary enemy. On start it plays its appearance clip and idles. After that it chases
 * the player while beyond maxDistance (2) and attacks within it. The two tests cover every
 * distance, so each frame picks exactly one mode. Move faces the player, steps forward and plays
 * "run". Attack raises PlayerHealth.losePower and crossfades into "attack double". StopAttacking
 * idles once the static player_Health1.curHealth is exactly 0. destry reads an EnemyHealth from
 * the target and removes this component when its curHealth is 0.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class SecondEnemyAI : MonoBehaviour
{
	public Transform target;
	public int moveSpeed;
	public int rotationSpeed;
	public float maxDistance;
	public float distance;
	public AudioClip Enmyappare;
	public bool appareOnce;
	private Transform mytransform;
	private bool playAnim = true;
	public bool move;
	public bool attack;
	public player_Health1 ph;
	public EnemyHealth Eh;
	[NonSerialized]
	public static bool LosePower;
	public int Stopwalk = 6;

	public void Awake()
	{
		mytransform = transform;
	}

	public void Start ()
	{
		target = GameObject.FindWithTag ("Player").transform;
		move = false;
		attack = false;
		audio.PlayOneShot (Enmyappare);
		appareOnce = true;
		maxDistance = 2.0f;
		animation.Play ("idle");

	}
	

	public void Update ()
	{
		distance = Vector3.Distance (target.position, mytransform.position);
		if (move)
			Move ();
		if (attack)
			StartCoroutine (Attack ());
		if (distance > maxDistance) {
			move = true;
			attack = false;
		} else if (distance <= maxDistance) {
			move = false;
			attack = true;
		}
		StopAttacking ();
	}

	public void Move ()
	{
		transform.LookAt (target);
		transform.position += transform.forward * moveSpeed * Time.deltaTime;

		animation.Play ("run");
		animation.wrapMode = WrapMode.Loop;

		// Example: with Stopwalk 6 and a distance of 8, "run" is replaced by "idle" in the same
		// frame, yet the position still moves forward.
		if (distance > Stopwalk) {
			animation.Play ("idle");
			animation.wrapMode = WrapMode.Loop;

		}
	}

	public IEnumerator Attack ()
	{
		// The flag is raised on every call, before the playAnim check, so it goes up in each frame
		// that attack is set.
		PlayerHealth.losePower = true; 
		Debug.Log (PlayerHealth.losePower);		
		animation.CrossFade ("attack double");
		// Only one attack at a time waits to lower the flag, so none lowers it under another.
		if (!playAnim)
			yield break;
		playAnim = false;
		yield return new WaitForSeconds (animation ["attack double"].length);
		// While attack is still set, the next frame's call raises the flag again, so it stays down
		// only after attacking stops.
		PlayerHealth.losePower = false;
		playAnim = true;
	}

	public void StopAttacking ()
	{
		ph = (player_Health1)target.GetComponent ("player_Health1");
		if (player_Health1.curHealth == 0) { 
			attack = false;
			animation.Play ("idle");
			animation.wrapMode = WrapMode.Loop;

		}
	}

	public void destry ()
	{
		Eh = (EnemyHealth)target.GetComponent ("EnemyHealth");
		if (Eh.curHealth == 0)
			Destroy (this);
	}
}
