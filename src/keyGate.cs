/*
 * When the Player-tagged object enters this trigger, spawns gateInstance and removes itself, so it
 * fires only once.
 */
using UnityEngine;

public class keyGate: MonoBehaviour {
	public Transform gateInstance;
	
	
		public void Start () {
	
	}
	public void Update () {
		
	}
	
		public void OnTriggerEnter(Collider other) {
		 if(other.gameObject.tag == "Player")
		{	
		
		Instantiate(gateInstance);
	
		Destroy(gameObject);
		}
		}
}
