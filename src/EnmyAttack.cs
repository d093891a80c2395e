/*
 * Each frame counts attackTimer down by the frame time, logs the distance to target, and
 * crossfades to the attack clip when target is within 0.3 units.
 */
using UnityEngine;

[System.Serializable]
public class EnmyAttack : MonoBehaviour {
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

void  Update ()
{
	attackTimer  -= Time.deltaTime;
	Attack();
}

void  Attack (){
	distance = Vector3.Distance(target.transform.position,transform.position);
	Debug.Log(distance);
		if(distance<0.3f)
		 animation.CrossFade("attack");
}
}
