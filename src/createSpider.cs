using UnityEngine;

public class createSpider: MonoBehaviour {
	
	public	Transform spidi;
	
	
		public void Start () {
		
	}
	
	// Update is called once per frame

		
	public void Update () {
	if(ThirdEnemyHealth.spidiCreate)
		{
	
	
	Transform clone1;
   clone1 = (Transform)Instantiate(spidi) ;
   // Clearing the flag makes each death spawn exactly one spider.
   ThirdEnemyHealth.spidiCreate=false;
   	}
	}
}
