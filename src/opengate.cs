using UnityEngine;

public class opengate: MonoBehaviour {
	
	
	
	// Use this for initialization
	
		public void Start () {
		
	}
	
	// Update is called once per frame
	
		public void Update () {
		
		// Opens once general has spawned its second new group.
		if(general.desty==2)
		{
		
			Destroy(gameObject);
		}
	
	}
}
