/*
 * Destroys its object once the static general.desty reaches 13 or more.
 */
using UnityEngine;
[System.Serializable]
public class DestroyInSecond : MonoBehaviour {
	
void  Start (){
    }
void  Update (){
	if(general.desty>=13)
	      Destroy(gameObject);
    }
}
