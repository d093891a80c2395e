/*
 * Checks the static Keys.key each frame and removes this object when it equals 1; bossGateOpe
 * waits for 2.
 */
using UnityEngine;

public class openagate: MonoBehaviour {
	
   public Keys  dstryObject;
	public Transform target;
	
	// Update is called once per frame
	
	public void Update () {
		destroy();
		
	}
	
	
	 public void destroy()
		{
			dstryObject=(Keys)target.GetComponent("Keys");
			if(Keys.key==1)
			{
			
			Destroy(gameObject);
			}
		}
	}
