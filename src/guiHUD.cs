/*
 * Plays a random animation from animationsclip whenever a touch begins over the fire button.
 */
using UnityEngine;



public class guiHUD: MonoBehaviour {
	
	public GUITexture fireButton;
											
	 public AnimationClip[] animationsclip;
	
	public void Start () {
		
	}
	
	// Update is called once per frame
	
	public void Update () {
		
		
		
		Touch[] touches = Input.touches;
		for (int i=0;i<touches.Length;i++) {
			
			
			
			
			// The hit test is done for every touch, but it is only acted on when the touch has
			// just begun.
			bool onFireButton= fireButton.HitTest(touches[i].position); 
			
			
			
			if(touches[i].phase==TouchPhase.Began)
			{
				
				
				if(onFireButton==true )
				{
					
					// Random.Range with ints excludes the upper bound, so with 3 clips the index
					// is 0, 1 or 2.
					animation.Play(animationsclip[Random.Range(0,animationsclip.Length)].name);
					
				}
				
			}
			
			
		}
		
	}
}
