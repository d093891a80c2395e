/*
 * Runs the win screen. Start pauses the game by setting Time.timeScale to 0 and marks the game
 * over. A touch that begins on one of three GUITexture buttons plays a click and shows that
 * button's pressed texture (index 1). A touch that ends on a button restores time scale 1 and
 * loads the level-select scene, reloads the current level, or loads the main menu. Every ended
 * touch resets all three textures to index 0.
 */
using UnityEngine;
[System.Serializable]
public class BossWin : MonoBehaviour {
	
	public GUITexture nextLevel;
	public GUITexture retartGame;
	public GUITexture mainMenu;

	public Texture2D[] nextLevelSelector;
	public Texture2D[] retartGameSelector;
	public Texture2D[] mainMenuSelector;

	public AudioClip butttonClick;
	void  Start ()
	{
		Time.timeScale = 0;
		player_Health1.isGameOver=true;
		
	}

void  Update (){

		foreach (Touch touch in Input. touches){
			switch (touch.phase){
				case TouchPhase.Began:
					if(nextLevel.HitTest(touch.position)){
						   if(PlayerPrefs.GetInt("ON")==0)					
							  audio.PlayOneShot(butttonClick);
							nextLevel.texture=nextLevelSelector[1];
						}
					   
					else if(retartGame.HitTest(touch.position)){
						 if(PlayerPrefs.GetInt("ON")==0)
							audio.PlayOneShot(butttonClick);
							retartGame.texture=retartGameSelector[1];
						}
					else if(mainMenu.HitTest(touch.position)){
						 if(PlayerPrefs.GetInt("ON")==0)	
									audio.PlayOneShot(butttonClick);
									mainMenu.texture=mainMenuSelector[1];
						}
					break;
					case TouchPhase.Ended :
					
						// Time scale is restored before loading because it persists across scenes,
						// and the next scene would otherwise start paused.
						if(nextLevel.HitTest(touch.position)) {
							  Time.timeScale=1;
							Application.LoadLevel("SelectLevel");

						}
					
						if(retartGame.HitTest(touch.position)) {
							  Time.timeScale=1;
							Application.LoadLevel(Application.loadedLevel);
						}
					
						if(mainMenu.HitTest (touch.position)) {
							Time.timeScale=1;
							Application.LoadLevel("MainMenu");

						}
						nextLevel.texture=nextLevelSelector[0];
						retartGame.texture=retartGameSelector[0];
						mainMenu.texture=mainMenuSelector[0];


					break;
				}
			}
		
		}
}
