/*
 * Scatters four to nine prefab copies at random ground positions on start.
 */
using UnityEngine;


[System.Serializable]
public class InstantiateEnemyRandomly : MonoBehaviour {

	public GameObject grass;
	// Use this for initialization
	void Start () {
		
		int howmany = Random.Range (4, 10);
		for (int i = 0; i < howmany; i++) {
			
			
			// Integer ranges exclude the maximum, so X and Z span -10 to 9.
			Vector3 spawnPosition = new Vector3(Random.Range(-10,10),0,Random.Range(-10,10));
			Instantiate(grass,spawnPosition,Quaternion.identity);
			
			
		}
	
	}
}
