/*
 * Works like general but keeps its own static count and desty, so the two never share a tally. At
 * a count of exactly 3 it resets, spawns Gruop, increments desty and removes itself.
 */
using UnityEngine;

public class general1: MonoBehaviour {
	
	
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
