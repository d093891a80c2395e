/*
 * Holds a boss's health and draws its bar floating above it on screen. A collision with a
 * "playersword" object while PlayerController.LosePower is true takes 5 points. Update starts
 * BossDead every frame. When health reaches 0, BossDead plays "die02", removes the collider and
 * the AI, adds 100 score, 5 red and 3 blue diamonds, and sets destroyGate. After 2 seconds it
 * removes this component.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class SecondBossHealth1 : MonoBehaviour
{

	public int maxHealth = 100;
	public int curHealth = 100;
	public float healthBarLength;
	public GUIStyle healthImage;
	[NonSerialized]
	public static bool destroyGate;
	public Rect rect;
	public Vector3 screenPosition;
	
	private float x;
	private float y;
	private Vector2 resolution;
	private bool dead;
	
	// Use this for initialization
	void Start ()
	{
		resolution = new Vector2(Screen.width,Screen.height);
		x=Screen.width/1280.0f;
		y=Screen.height/800.0f;
		
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		StartCoroutine(BossDead());
	}
	
	void OnGUI ()
	{
		
		// WorldToScreenPoint measures y from the bottom while GUI rects measure it from the top,
		// so y is flipped: at a height of 800 a point at 300 becomes 499.
		screenPosition = (Camera.main.WorldToScreenPoint (transform.position));
		screenPosition.y = Screen.height - (screenPosition.y + 1.0f);
		// The full bar is 100 units wide times x, drawn 30 left of and 200 above the point; at
		// 50/100 health on a 1280-wide screen it is 50 wide.
		rect=new Rect(screenPosition.x - 30, screenPosition.y - 200, curHealth > 0 ? 100f*curHealth/maxHealth*x : 0, 15*y);
		GUI.Box (rect, "", healthImage);
		
	}
	void OnCollisionEnter (Collision col)
	{

		// LosePower is only true during the player's attack coroutine, so touching the sword
		// outside a swing does no damage.
		if (col.gameObject.tag == "playersword" && PlayerController.LosePower) {
			curHealth -= 5;
			playerDead ();
		}
	}
	
	public void playerDead ()
	{
		if (curHealth < 0)	    
						curHealth = 0;
	}
	public IEnumerator BossDead ()
	{
		// Only an exact 0 triggers death, once; playerDead clamps negative values back to 0 first.
		if (curHealth == 0 && !dead) {
			dead = true;
			resolution = new Vector2(Screen.width,Screen.height);
			x=resolution.x/1280.0f;
			y=resolution.y/800.0f;
			animation.Play ("die02");
			animation.wrapMode = WrapMode.ClampForever;
			Destroy (this.GetComponent ("CapsuleCollider"));
			Destroy (this.GetComponent ("SecondBossAI"));
			PlayerController.Score += 100;
			PlayerController.redDaimond += 5;
			PlayerController.blueDaimond += 3;
			// destroyGate is static and nothing here clears it, so once set it stays true.
			destroyGate=true;
			yield return new WaitForSeconds (2);
			// Removing this component stops both the bar and the BossDead coroutines started each
			// frame.
			Destroy (this.GetComponent ("SecondBossHealth1"));
				}
	}
}
