/*
 * Turns an enemy toward target and moves it forward along its own facing, using two distance
 * thresholds checked each frame. With the defaults it starts turning within 15 units and starts
 * advancing within 10.
 */
using UnityEngine;
[System.Serializable]
public class EAI : MonoBehaviour {
	
	public float distance;
	public Transform target;
	public float lookAtDistance =15.0f;
	public float attackRange=10;
	public float moveSpeed=5;
	public float damping=6;
	bool isItAttacking;




	void Update(){
		
		distance = Vector3.Distance(target.position,transform.position);
		
		// Inside lookAtDistance the enemy turns; inside attackRange it also closes in.
		if(distance<lookAtDistance)
		{
			isItAttacking=false;

			lookAt();
		}
		if(distance<attackRange)
		{
			attack();
		}
		if(distance == 1){
			moveSpeed=0;
		}
		
	}
	void lookAt(){
		Quaternion rotation = Quaternion.LookRotation(target.position-transform.position);
		// Slerp with Time.deltaTime times damping as the fraction eases the turn. At 60 fps and
		// damping 6, each frame covers about a tenth of the remaining angle.
		transform.rotation = Quaternion.Slerp(transform.rotation,rotation,Time.deltaTime*damping);
		
	}

	void attack(){
		isItAttacking = true;
		transform.Translate(Vector3.forward*moveSpeed*Time.deltaTime);
	}



		
}
