/*
 * For each touch that has just begun, loads Stage1 if it lands on the play button, or MainMenu if
 * it lands on the back button; play wins when both are hit.
 */
using System;
using UnityEngine;

[Serializable]
public class StartLevel : MonoBehaviour
{
	public GUITexture PlayButton;
	public GUITexture BackButton;
    
	// Update is called once per frame
	void Update ()
	{
		foreach (Touch touch in Input.touches) {
			bool playTouch = PlayButton.HitTest (touch.position);
			bool backTouch = BackButton.HitTest (touch.position);
			if (touch.phase == TouchPhase.Began) {
				if (playTouch) {
					Application.LoadLevel ("Stage1");
					PlayButton.enabled = true;
				} else if (backTouch) {
					Application.LoadLevel ("MainMenu");
					BackButton.enabled = true;
				}
			}
		}
	}
}
