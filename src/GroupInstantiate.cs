using UnityEngine;

/// <summary>
/// While the static flag stays true, spawns one enemy per frame until the object is destroyed 5
/// seconds later.
/// </summary>
[System.Serializable]
public class GroupInstantiate : MonoBehaviour {
	public Transform Enemyprefab;
	
	public static bool isActivate;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(isActivate==true){
		Instantiate(Enemyprefab, transform.position,transform.rotation);
		Destroy(gameObject, 5);
		}
	}
}
