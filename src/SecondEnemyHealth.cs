/*
 * Holds an ordinary enemy's health and draws its bar above it on screen, placed as in
 * SecondBossHealth1. A "playersword" collision while PlayerController.LosePower is true plays
 * "hit" and takes 5 points. Once health is 0 or below, Update plays "die02", increments
 * general.count, and removes the rigidbody, collider, AI and this component. It awards 5 score
 * through the first/dead pair.
 */
using System;
using UnityEngine;

[Serializable]
public class SecondEnemyHealth : MonoBehaviour
{

	public int maxHealth = 100;
	public int curHealth = 100;
	public float healthBarLength;
	public float delay = 10;
	public bool dead;
	public bool first;
	public int instant;
	public Vector3 screenPosition;
	public Rect rect;
	private float x;
	private float y;
	private Vector2 resolution;
	public GUIStyle healthImage;

	// Use this for initialization
	void Start ()
	{
		resolution = new Vector2(Screen.width,Screen.height);
		x=Screen.width/1280.0f;
		y=Screen.height/800.0f;
		
		dead = false;
		first = false;
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (curHealth <= 0) {
			curHealth = 0;
			if (Screen.width != resolution.x || Screen.height != resolution.y){
				resolution = new Vector2(Screen.width,Screen.height);
				x=resolution.x/1280.0f;
				y=resolution.y/800.0f;
			}
			
			animation.Play ("die02");
			animation.wrapMode = WrapMode.ClampForever;
			general.count++;
			Debug.Log ("robin" + general.count);
			Destroy (this.rigidbody);
			Destroy (this.GetComponent ("CapsuleCollider"));
			Destroy (this.GetComponent ("SecondEnemyAI"));
			// Destroy takes effect at the end of the frame, so the rest of this block still runs
			// in this frame.
			Destroy (this.GetComponent ("SecondEnemyHealth"));
			// first makes sure the award happens once. dead is only set here, so the playerDead
			// calls made on collision add nothing.
			if (!first) {
				dead = true;
				first = true;
				playerDead (); 
			}
		}

	}
	
	void OnGUI ()
	{
		screenPosition = (Camera.main.WorldToScreenPoint (transform.position));
		screenPosition.y = Screen.height - (screenPosition.y + 1.0f);
		rect=new Rect(screenPosition.x - 30, screenPosition.y - 200, curHealth > 0 ? 100f*curHealth/maxHealth*x : 0, 15*y);
		GUI.Box (rect, "", healthImage);
	}
	void OnCollisionEnter (Collision col)
	{

		if (col.gameObject.tag == "playersword" && PlayerController.LosePower) {
			animation.Play ("hit");
			curHealth -= 5;
			playerDead ();
		}
	}
	
	public void playerDead ()
	{
		if (dead) {
						dead = false;
						// The enemy's death is worth 5 score, against 100 for a boss.
						PlayerController.Score += 5;
		}
	}
	public void Score ()
	{
		
	}
}
