using UnityEngine;

public class createSpider: MonoBehaviour {
	
	public	Transform spidi;
	
	
		public void Start () {
		
	}
	
	// Update is called once per frame

		
	public void Update () {
	if(ThirdEnemyHealth.spidiCreate)
		{
	
	
   Instantiate(spidi);
   // Clearing the flag makes each death spawn exactly one spider.
   ThirdEnemyHealth.spidiCreate=false;
   	}
	}
}
