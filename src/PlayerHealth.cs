/*
 * Tracks the player's hit points and draws them as two bars. Each collision with an object tagged
 * "sword" takes 5 points, plays "gethit" and shows the blood overlay for 0.2 seconds. OnGUI sizes
 * the bars from a 1280x800 layout through the scale factors x and y, and Update recomputes those
 * when the screen size changes. While health is 0 or below, Update clamps it to 0, shows the
 * game-over popup and calls playerDead, which plays "die" and removes the player's physics,
 * collider, movement and look components.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class PlayerHealth : MonoBehaviour
{
	public int maxHealth = 100;
	public int curHealth = 100;
	public float healthBarLength;
	public bool popshow;
	public GUITexture blood;
	[NonSerialized]
	public static bool losePower;
	public GameObject gameOverPopup;
	public GUIStyle bgImage;
	public GUIStyle fgImage;
	public GUIStyle anotherImage;
	
	private float x;
	private float y;
	private Vector2 resolution;
	// Use this for initialization
	void Start ()
	{
		resolution = new Vector2(Screen.width,Screen.height);
		// These are scale factors against the 1280x800 layout: at 1920x1200 both are 1.5, so the
		// box placed at 205 is drawn at 307.5.
		x=Screen.width/1280.0f;
		y=Screen.height/800.0f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (curHealth <= 0) {
			gameOverPopup.active = true;
			curHealth = 0;
			playerDead ();
				}
		// Comparing with the stored size means the factors are only recomputed when the screen
		// changes, for example when the device rotates.
		if (Screen.width != resolution.x || Screen.height != resolution.y){
			resolution = new Vector2(Screen.width,Screen.height);
			x=resolution.x/1280.0f;
			y=resolution.y/800.0f;
		}
		
	}
	void OnGUI ()
	{				
		// The widths are in proportion to health, for example 60/100 gives 225*60/100 = 135.
		GUI.Box (new Rect (205 * x, 84 * y, curHealth > 0 ? 225f * curHealth / maxHealth * x : 0, 25 * y), curHealth + "/" + maxHealth ,fgImage);
		GUI.Box (new Rect (205*x, 115*y, curHealth > 0 ? 225f*curHealth/maxHealth*x : 0, 25*y), "",anotherImage);
	}
	/// <summary>
	/// OnCollisionEnter can be a coroutine, so the overlay is hidden 0.2 seconds after each hit.
	/// Health may drop below 0 here, and Update clamps it on the next frame.
	/// </summary>
	IEnumerator OnCollisionEnter (Collision col)
	{
		if (col.gameObject.tag == "sword") {
			curHealth-=5;
			blood.active = true;
			animation.Play ("gethit");
			animation.wrapMode = WrapMode.ClampForever;
			yield return new WaitForSeconds(0.2f);
			blood.active=false;
			
			
		}
		
	}
	public void playerDead ()
	{
		animation.Play ("die");
		animation.wrapMode = WrapMode.ClampForever;
		// With the body, collider and control scripts gone, only the death animation is left, held
		// on its last frame by ClampForever.
		Destroy (this.rigidbody);
		Destroy (this.GetComponent ("CapsuleCollider"));
		Destroy (this.GetComponent ("PlayerController"));
		Destroy (this.GetComponent ("MouseLook"));
	}
}
