using UnityEngine;

/// <summary>
/// Spawns the prefab once, then removes this spawner so it never runs again.
/// </summary>
[System.Serializable]
public class GameWork : MonoBehaviour {
	public Transform prefab;
	// Use this for initialization
	void Start () {
		Instantiate (prefab);
	    Destroy (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
