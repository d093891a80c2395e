/*
 * Checks every frame. Once the static Keys.key count reaches 3, it enables the boss's BossHealth
 * component and destroys this object, so the boss bar and death logic start only then.
 */
using UnityEngine;
[System.Serializable]
public class DestroyObjectwithkey : MonoBehaviour {

	public Keys dstryObject;
	public Transform target;
	public GameObject boss;
	
	void  Update(){
		destroy();
	}

	void  destroy (){
		dstryObject= (Keys)target.GetComponent("Keys");
		if(Keys.key==3){
			 ((BossHealth)boss.GetComponent(typeof(BossHealth))).enabled=true;
			Destroy(gameObject);
		}
	}
}
