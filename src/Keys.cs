using UnityEngine;
/// <summary>
/// Holds the shared key count used by collectors.
/// </summary>
[System.Serializable]
public class Keys : MonoBehaviour {
    public static int key;
	void OnGUI(){
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
