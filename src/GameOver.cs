/*
 * Shows a paused game-over screen with restart and main menu buttons driven by touch. A touch that
 * starts on a button plays a click when the sound setting is 0 and shows its pressed texture.
 * Lifting a finger over a button loads the current scene or the menu, and every lifted touch
 * resets both textures.
 */
using UnityEngine;

[System.Serializable]
public class GameOver : MonoBehaviour {

	public GUITexture restartGame;
	public GUITexture mainMenu;

	public Texture2D[] restartGameSelector;
	public Texture2D[] mainMenuSelector;
	
	public AudioClip butttonClick;
	



	void Start () {
		// Freezes gameplay, while Update keeps polling touches since it does not depend on time
		// scale.
		Time.timeScale=0;
		
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.touchCount > 0)
		{
			for (var i = 0; i < Input.touches.Length; i++)
			{
				if (Input.touches[i].phase == TouchPhase.Began) {
					
					if(restartGame.HitTest(Input.touches[i].position)){
						if(PlayerPrefs.GetInt("ON")==0){
							audio.PlayOneShot(butttonClick);
						}
						restartGame.texture =restartGameSelector[1];
					}
					else if(mainMenu.HitTest(Input.touches[i].position)){
						if(PlayerPrefs.GetInt("ON")==0){
							audio.PlayOneShot(butttonClick);
						}
						mainMenu.texture =mainMenuSelector[1];
					}

				}
				
				if (Input.touches[i].phase == TouchPhase.Ended) {


					if(restartGame.HitTest(Input.touches[i].position)){
						// Time scale carries across scene loads, so it is restored before loading.
						Time.timeScale=1;
						
						Application.LoadLevel(Application.loadedLevel);
						
					}



					
					if(mainMenu.HitTest(Input.touches[i].position)){
						Time.timeScale=1;
						
						Application.LoadLevel("MainMenu");
					}


					restartGame.texture =restartGameSelector[0];
					mainMenu.texture =mainMenuSelector[0];
				}
			}
		}
	}
}
