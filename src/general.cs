/*
 * Watches the static count; at exactly 3 it resets the count, spawns Gruop, adds one to the static
 * desty and removes its own object. opengate removes its object when desty reaches 2.
 */
using UnityEngine;

public class general: MonoBehaviour {
	
	
	public static int count;
	
	public Transform Gruop;
	
	public static int desty;
	public bool isCreated;
	
	
	public void Start () {
		
		Debug.Log(count);
		
	}
	
	public void Update () {
		
		
				
		Debug.Log("butti"+count);
		if(count==3)
		{
			count=0;
		
			Instantiate(Gruop);
			isCreated=false;
			desty=desty+1;
			Destroy(gameObject);
			
		}
		
		}
}
