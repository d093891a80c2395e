/*
 * Draws a NEW GAME button in mainSkin that loads the StageSelection scene.
 */
using UnityEngine;

public class gui: MonoBehaviour {
	
	
	
	public GUISkin mainSkin;
	
	private Rect windowRect0 = new Rect(500, 140, 350, 510);
	
	public void Start () {
		
	}
	
	// Update is called once per frame
	
	public void Update () {
		
	}
	
	public void OnGUI () {
		
		GUI.skin=mainSkin;
		
		// Sits left of centre: on a 1280 by 800 screen the 150 by 50 button is at (440, 375).
		if(GUI.Button (new Rect (Screen.width/2-200, Screen.height/2-25, 150, 50),"NEW GAME")) 
		
		Application.LoadLevel("StageSelection");
		
	}
	
	
}
