/*
 * Runs a touch-driven main menu with play, rate, more-games and sound buttons, plus an exit panel
 * opened by Escape. A stored preference decides whether music and click sounds play, with 0
 * meaning on. Touches starting on a button show its pressed texture; touches ending on it perform
 * its action and restore the normal textures.
 */
using UnityEngine;

[System.Serializable]
public class MainMenu : MonoBehaviour {

	public GUITexture play;
	public GUITexture rateus;
	public GUITexture morefun;
	public GUITexture aduioon;
	public GameObject ExitMenu;
	public GUITexture okExit;
	public GUITexture cancelExit;

	public Texture2D[] playSelector;
	public Texture2D[] rateusSelector;
	public Texture2D[] morefunSelector;
	public Texture2D[] aduioonSelector;
	public Texture2D[] okExitSelector;
	public Texture2D[] cancelExitSelector;
	
	public AudioClip butttonClick;



	// Use this for initialization
	void Start () {
		ExitMenu.active=false;
		// The first launch only records the flag; later launches start or stop the music by the
		// stored sound setting.
		if(PlayerPrefs.GetInt("first")==0){
			PlayerPrefs.SetInt("first",1);
		}
		else if(PlayerPrefs.GetInt("first")==1){
			if(PlayerPrefs.GetInt("ON")==0){
				audio.Play();
			}
			else if(PlayerPrefs.GetInt("ON")==1){
				audio.Stop();
			}
		}
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)==true) {
			ExitMenu.active=true;
	}
		
		if (Input.touchCount > 0)
		{
			for (var i = 0; i < Input.touches.Length; i++)
			{
				if (Input.touches[i].phase == TouchPhase.Began) {

					// The exit panel buttons are tested apart from the chain below, so they can
					// highlight alongside a main button under the same touch.
					if(okExit.HitTest(Input.touches[i].position)){
						if(PlayerPrefs.GetInt("ON")==0){
							audio.PlayOneShot(butttonClick);
						}
						okExit.texture =okExitSelector[1];
					}

					if(cancelExit.HitTest(Input.touches[i].position)){
						if(PlayerPrefs.GetInt("ON")==0){
							audio.PlayOneShot(butttonClick);
						}
						cancelExit.texture =cancelExitSelector[1];
					}

					if(play.HitTest(Input.touches[i].position)){
						if(PlayerPrefs.GetInt("ON")==0){
							audio.PlayOneShot(butttonClick);
						}
						play.texture =playSelector[1];
					}
					else if(rateus.HitTest(Input.touches[i].position)){
						if(PlayerPrefs.GetInt("ON")==0){
							audio.PlayOneShot(butttonClick);
						}
						rateus.texture =rateusSelector[1];
					}
					
					else if(morefun.HitTest(Input.touches[i].position)){
						if(PlayerPrefs.GetInt("ON")==0){
							audio.PlayOneShot(butttonClick);
						}
						morefun.texture =morefunSelector[1];
					}
					
					else if(aduioon.HitTest(Input.touches[i].position)){
						// The sound button toggles on touch start rather than release, flipping
						// the preference and showing the matching icon; its texture is left out of
						// the reset below so it keeps showing the state.
						if(PlayerPrefs.GetInt("ON")==0){
							PlayerPrefs.SetInt("ON",1);
							audio.Stop();
							aduioon.texture =aduioonSelector[1];
						}
						else if(PlayerPrefs.GetInt("ON")==1){
							PlayerPrefs.SetInt("ON",0);
							audio.Play();
							aduioon.texture =aduioonSelector[0];
						}
						
						
					}
				}

				if (Input.touches[i].phase == TouchPhase.Ended) {
					
					if(play.HitTest(Input.touches[i].position)){
						Application.LoadLevel("SelectLevel");
					}



					// Releasing on the rate button does nothing.
					if(rateus.HitTest(Input.touches[i].position)){
						
					}

					if(morefun.HitTest(Input.touches[i].position)){
						// Opens the store page outside the game.
						Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
						
					}
					
					if(cancelExit.HitTest(Input.touches[i].position)){
						ExitMenu.active=false;
						}

					// Quits only from the open exit panel.
					if(okExit.HitTest(Input.touches[i].position) && ExitMenu.active){
						Application.Quit();
							
					}










					
					play.texture =playSelector[0];
					rateus.texture =rateusSelector[0];
					morefun.texture =morefunSelector[0];
					cancelExit.texture =cancelExitSelector[0];
					okExit.texture =okExitSelector[0];










					
				}
			}
		}
	}
}
