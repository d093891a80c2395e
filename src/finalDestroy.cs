/*
 * Once EnemyHealth1.destroyGate is set, enables the boss's ThirdBossHealth, whose Update and OnGUI
 * run only while enabled, and removes this object.
 */
using UnityEngine;

public class finalDestroy: MonoBehaviour {
		
		public GameObject boss;
		
		// Update is called once per frame
		public void Update () {
			destroy();
		}
		
		
		
		 public void destroy()
		{
			if(EnemyHealth1.destroyGate)
			{
			((ThirdBossHealth)boss.GetComponent(typeof(ThirdBossHealth))).enabled=true;
			Destroy(gameObject);
			}
		}
	}
