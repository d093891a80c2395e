/*
 * Each frame copies the static score and diamond counts from PlayerController into three text
 * labels and saves them to PlayerPrefs, so the stored totals match what is shown.
 */
using UnityEngine;

public class coinsAnddaimond: MonoBehaviour {
	
	public GUIText coinText;
	
	public GUIText reddaimandText;
	public GUIText blueDaimondText;
	
	public  void Start () {
		
	}
	public void Update () {
		
 coinText.text=""+PlayerController.Score;
 reddaimandText.text=""+PlayerController.redDaimond;
 blueDaimondText.text=""+PlayerController.blueDaimond;
 
PlayerPrefs.SetInt("coin",PlayerController.Score);
PlayerPrefs.SetInt("reddaimandText",PlayerController.redDaimond);
PlayerPrefs.SetInt("blueDaimondText",PlayerController.blueDaimond);
		}
}
