/*
 * Removes this gate object, checking every frame, once the static FourthEnemyHealth.destroyGate
 * flag is set.
 */
using UnityEngine;
[System.Serializable]
public class DestroySecondGate : MonoBehaviour {
	
	void  Update(){
		destroy();
	}

	void  destroy (){
		if(FourthEnemyHealth.destroyGate)
			Destroy(gameObject);
	}
}
