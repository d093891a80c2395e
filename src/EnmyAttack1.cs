/*
 * Behaves the same as EnmyAttack. attackTimer falls by Time.deltaTime every frame, the distance to
 * target is logged each frame, and within 0.3 units the attack clip is crossfaded in.
 */
using UnityEngine;
[System.Serializable]
public class EnmyAttack1 : MonoBehaviour {
	public GameObject target;
    public float attackTimer;
    public float coolDown;
    public Vector3 dir;
    public float direction;
    public float distance;
    public PlayerHealth ph;
    public float range;


    void  Start (){
    }
    void  Update (){
        attackTimer  -= Time.deltaTime;
            Attack();
    }

    void  Attack (){
        
        distance = Vector3.Distance(target.transform.position,transform.position);
		Debug.Log(distance);
		if(distance < 0.3f)
       		 animation.CrossFade("attack");
    }
}
