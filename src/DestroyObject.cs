/*
 * Removes its object, checking every frame, as soon as the static ThirdEnemyHealth.destroy flag is
 * set.
 */
using UnityEngine;
[System.Serializable]
public class DestroyObject : MonoBehaviour {

void  Update (){
          destroy();
}

void  destroy (){
      if(ThirdEnemyHealth.destroy)
          Destroy(gameObject);
}
}
