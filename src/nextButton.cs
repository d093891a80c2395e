/*
 * Draws three image buttons at fixed pixel positions that do not scale with the screen. Only the
 * next button acts, loading Stage1; the other two only log.
 */
using UnityEngine;

public class nextButton: MonoBehaviour {
	public Texture nextTexture;
	public Texture backStyle;
	public Texture EnterCave;
	
	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {
		
	}
	
	public void OnGUI () {
		// Without nextTexture an error is logged on every GUI pass and no buttons are drawn.
		if(! nextTexture) {
			Debug.LogError("Please assign a texture on the inspector");
		}
		else
			
		{
			// The label style drops the button background, so only the texture shows.
			if(GUI.Button(new Rect(530, 530, 100, 50), nextTexture, "label"))
					Application.LoadLevel("Stage1");
			
			if (GUI.Button(new Rect(10, 530, 100, 50), backStyle, "label"))
				Debug.Log("Clicked the button with an image");
				
					if(GUI.Button(new Rect(250, 530, 150, 100), EnterCave, "label"))
						Debug.Log("Clicked the button with an image");

		}
		
	}
}
