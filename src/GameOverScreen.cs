using UnityEngine;

/// <summary>
/// Mirrors onoff onto the object's active state every frame.
/// </summary>
[System.Serializable]
public class GameOverScreen : MonoBehaviour {

	public bool onoff;
	public GameObject testObject;
	
	// Update is called once per frame
	void Update () {
		if (onoff == true) {
			testObject.active=true;
		}

		if (onoff == false) {
			testObject.active=false;
		}
	}
}
