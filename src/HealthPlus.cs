/*
 * Counts a pickup when the player touches it, capping the shared static count at five, then
 * removes the pickup.
 */
using UnityEngine;

[System.Serializable]
public class HealthPlus : MonoBehaviour {

	public player_Health1 healthpls; 
	public Transform target;
	public static int healthNumbers=0;
	
	void OnTriggerEnter(Collider col){
		if(col.gameObject.tag=="Player"){
		healthNumbers++;
		Debug.Log("alex health"+healthNumbers);
		if(healthNumbers>5){
			healthNumbers=5;
		}
		Destroy(gameObject);
		}
	}
}
