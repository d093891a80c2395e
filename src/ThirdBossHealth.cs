/*
 * Tracks the third boss's health, draws it as a bar and runs its death. A sword hit lowers health
 * by one, but only while PlayerController.LosePower is set. The hit that brings health to exactly
 * zero starts the playerDead coroutine. That coroutine pays rewards, strips the boss's physics and
 * AI, records the level clear and, five seconds later, shows winpop.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ThirdBossHealth: MonoBehaviour {
public	int maxHealth=100;
public	int curHealth=100;
public	float healthBarLength;
public	PlayerController scr;
public	GameObject winpop;
public GUIStyle healthImage;

	public void Start () {
	
		healthBarLength = Screen.width/2;
	
	}
	
	public void Update () {
		// Half the screen width, scaled by health: at 1280 wide and 50 of 100 health, 640*50/100
		// gives 320.
		healthBarLength = Screen.width/2*curHealth/(float)maxHealth;
		BossDead();
	}
	
	public void OnGUI () {
	GUI.Box(new Rect(200,10,healthBarLength, 20),"", healthImage);
	
	
	}
	
	public void OnCollisionEnter(Collision col)
	{
		
			if(col.gameObject.tag=="playersword")
				{
				if(PlayerController.LosePower)
				{
			curHealth--;
					// Health falls by one per hit, so from 100 it takes 100 hits to reach exactly
					// zero.
					if(curHealth==0)
						StartCoroutine(playerDead());
				
				}
		}
		
		
	}
	public IEnumerator playerDead()
			{
				
		
					if(curHealth < 0) curHealth=0;
		
				// The next Update calls BossDead, which switches wrapMode to ClampForever, so the
				// last frame of the animation is held.
				animation.Play("die02");
				animation.wrapMode=WrapMode.Once;
		
				PlayerController.Score+=100;
				PlayerController.redDaimond+=5;
				PlayerController.blueDaimond+=3;
			Destroy(rigidbody);
			Destroy(GetComponent("CapsuleCollider"));
			Destroy(GetComponent("ThirdBossEnemy"));
			
				Destroy(GetComponent("BossHealth"));
		
				// Only raises the stored value, so clearing an earlier level never lowers it.
				if(PlayerPrefs.GetInt("LevelClear")<3)
					PlayerPrefs.SetInt("LevelClear",3);
		
				yield return new WaitForSeconds(5);
				winpop.active=true;
				// Removing this component ends its Update and bar drawing.
				Destroy(GetComponent("ThirdBossHealth"));
		
			}
		
		public  void BossDead ()
			{
				if(curHealth==0)
				{
			
					animation.Play("die02");
					animation.wrapMode=WrapMode.ClampForever;
				}
		
		
			}
}
