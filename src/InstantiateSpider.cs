/*
 * Spawns the enemy prefab at the prefab's own stored placement when any collider enters, then
 * destroys itself.
 */
using UnityEngine;


[System.Serializable]
public class InstantiateSpider : MonoBehaviour {
	public Transform Enemyprefab;

	// Use this for initialization
	void Start () {

		
	}
	
		void OnTriggerEnter(Collider other){

			
			
			{
				
				Instantiate(Enemyprefab);
				Destroy(gameObject);
			}

	}
}
