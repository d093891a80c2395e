/*
 * Level select screen. It reads LevelClear as the highest unlocked index, hides the lock images up
 * to it, and loads "Stage" + (j + 1) when an unlocked button is tapped. Escape returns to
 * MainMenu. An interstitial ad is shown on start if one is available.
 */
using System;
using UnityEngine;

[Serializable]
public class SelectLevel : MonoBehaviour
{
	public GUITexture[] level;
	public AudioClip levelClick;
	public GUITexture loading;
	public int unlocked;
	public GameObject[] lockImage;

	// Use this for initialization
	void Start ()
	{ 
		unlocked = PlayerPrefs.GetInt ("LevelClear");
		loading.active = false;
		Debug.Log (unlocked);

		if (HZInterstitialAd.isAvailable()) {
			HZInterstitialAd.show (); // this just show the Ad.
		}
	}
	
	// Update is called once per frame
	void Update ()
	{

		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel("MainMenu");
		}
		lock_unlock ();

		for (int j=0; j<level.Length; j++) {
			// With unlocked 2, indexes 0 to 2 respond, which loads Stage1 to Stage3.
			if (Input.GetMouseButtonDown(0) && level[j].HitTest(Input.mousePosition) && j<=unlocked) {
				if (PlayerPrefs.GetInt("ON")==0)
					audio.PlayOneShot(levelClick);
				loading.transform.position= new Vector3(.5f,.5f,2);
				loading.active= true;
				Application.LoadLevel("Stage"  + (j + 1));
			}
			
		}
	}
	public void lock_unlock ()
	{
		
		Debug.Log ("unlocked" + unlocked);
		// The loop includes unlocked itself, so lockImage needs at least unlocked + 1 entries.
		for (int i=0; i<=unlocked; i++) {
			lockImage [i].active = false;
		}
	}
}
