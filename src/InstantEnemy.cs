/*
 * Spawns one enemy prefab at this trigger's position and rotation when the player enters, then
 * destroys the trigger so it fires once.
 */
using UnityEngine;

[System.Serializable]
public class InstantEnemy : MonoBehaviour {
    public Transform Enemyprefab;
    public bool iscreated;

    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            iscreated = true;
            if (iscreated == true)
            {
                Instantiate(Enemyprefab, transform.position, transform.rotation);
                iscreated = false;
                Destroy(gameObject);
            }
        }
    }
}
