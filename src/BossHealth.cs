/*
 * Tracks the boss's health, draws a health bar scaled to the screen, and runs the death sequence
 * once. Sword collisions while PlayerController.LosePower is set take 5 health. Update clamps
 * health at 0 and starts BossDead. On the first frame at 0, BossDead plays the death clip, removes
 * the collider and the BossEnemy script, awards score and diamonds, and records the level clear.
 * After 5 seconds it shows the win popup and removes this component.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class BossHealth : MonoBehaviour {
	

	public int maxHealth = 100;

	public int curHealth = 100;

	public float healthBarLength;
   public PlayerController  scr;
   public GameObject winpop;

   public GUIStyle healthImage;
	
   public AudioClip bossDeathSound; 
   bool dead;
	void  Start (){
		// x and y scale a 1280 by 800 layout to the current screen. Update recomputes them
		// whenever the screen size changes.
		resolution = new Vector2(Screen.width,Screen.height);
		x = Screen.width/1280f;
		y = Screen.height/800f;   
		}

	void Update(){
       // A new coroutine is started every frame; only the first one at curHealth 0 does work.
       StartCoroutine(BossDead());
       if(curHealth <= 0)curHealth = 0;
       if(Screen.width!=resolution.x || Screen.height!=resolution.y){
		resolution = new Vector2(Screen.width,Screen.height);
		x = resolution.x/1280f;
		y = resolution.y/800f;   
		}
		

		}

	private float x;
	private float y;
	private Vector2 resolution;
	void OnGUI () {
		// No bar is drawn once the boss is dead.
		if (curHealth <= 0)
			return;
		// The bar is 400 px times x at full health and shrinks in proportion: 30 health gives 120.
		GUI.Box(new Rect(500*x,40*y,400f*curHealth/maxHealth*x,25*y), curHealth + "/" +	maxHealth,healthImage);
				
	}

	void OnCollisionEnter(Collision col){
		  if(col.gameObject.tag == "playersword" && PlayerController.LosePower)
           { 
        

            curHealth -=5;
           playerDead();
            
            }
	}
	public virtual void playerDead(){
		if(curHealth<0)
			curHealth=0;
    
    }
      public virtual IEnumerator  BossDead()
     {
    // The dead flag makes the rewards and the popup happen once across all the coroutines started
    // per frame.
    if (curHealth == 0 && !dead){
      dead = true;
     // The sound plays only when the ON preference is 0, which is also what GetInt returns when
     // the key is unset.
     if(PlayerPrefs.GetInt("ON")==0)
        audio.PlayOneShot(bossDeathSound);
       animation.Play("die02");
	   animation.wrapMode = WrapMode.ClampForever;
      Destroy(GetComponent("CapsuleCollider"));
      Destroy(GetComponent("BossEnemy"));
      PlayerController.Score += 100;
      PlayerController.redDaimond +=5;
      PlayerController.blueDaimond +=3;
      // LevelClear is only raised to 1, never lowered.
      if(PlayerPrefs.GetInt("LevelClear")<1)
        PlayerPrefs.SetInt("LevelClear",1);


      yield return new WaitForSeconds(5);

      winpop.active = true;
      Destroy(GetComponent("BossHealth"));

    }
    }

	}
