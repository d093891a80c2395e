using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class SecondBossHealth : MonoBehaviour
{

	public int maxHealth = 100;
	public int curHealth = 100;
	public float healthBarLength;
	public GameObject winpop;
	private float x;
	private float y;
	private Vector2 resolution;
	public GUIStyle healthImage;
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
		// A fresh BossDead coroutine starts in every frame; only the first one at 0 health runs the
		// death.
		StartCoroutine(BossDead());
	}
	
	void OnGUI ()
	{
		GUI.Box (new Rect (500 * x, 40 * y, curHealth > 0 ? 400f * curHealth / maxHealth * x : 0, 25 * y), curHealth + "/" + maxHealth, healthImage);

	}
	void OnCollisionEnter (Collision col)
	{
		// Damage counts only while the player's attack window flag is set.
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
		if (curHealth < 0)	    
						curHealth = 0;
				if (curHealth == 0 && !dead) {
			dead = true;
			if (Screen.width != resolution.x || Screen.height != resolution.y){
				resolution = new Vector2(Screen.width,Screen.height);
				x=resolution.x/1280.0f;
				y=resolution.y/800.0f;
			}

						animation.Play ("die02");
						animation.wrapMode = WrapMode.ClampForever;
						// Raises LevelClear to 2, which SelectLevel reads as the highest unlocked
						// level index; a higher saved value stays.
						if (PlayerPrefs.GetInt ("LevelClear") < 2)
							PlayerPrefs.SetInt ("LevelClear", 2);
			Destroy (this.GetComponent ("CapsuleCollider"));
			Destroy (this.GetComponent ("SecondBossAI"));
			PlayerController.Score += 100;
			PlayerController.redDaimond += 5;
			PlayerController.blueDaimond += 3;
			// The popup appears after 5 seconds so the death animation can play first.
			yield return new WaitForSeconds (5);
						winpop.active = true;
			Destroy (this.GetComponent ("SecondBossHealth"));
				}
	}
}
