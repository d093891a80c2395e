/*
 * Waits for the player's key count to reach 2. It then enables SecondBossHealth on the boss,
 * spawns agte once and removes itself.
 */
using UnityEngine;

public class bossGateOpe: MonoBehaviour {
	
	public Keys  dstryObject;
	public Transform target;
	
	public GameObject agte;
	public GameObject boss;
	public bool gateCreate;
	
	// Update is called once per frame
	public void Update () {
		destroy();
		if(gateCreate)
		{
		Instantiate(agte);
		gateCreate=false;
		}
	
	}
	
	
	public void destroy()
		{
			dstryObject=(Keys)target.GetComponent("Keys");
			if(Keys.key==2)
			{
				
					((SecondBossHealth)boss.GetComponent(typeof(SecondBossHealth))).enabled=true;
					
					
					// Destroy is deferred to the end of the frame, so Update still reaches the
					// spawn below in the same frame.
					gateCreate=true;
					Destroy(gameObject);
				
			
			}
		}
}
