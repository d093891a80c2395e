using UnityEngine;

[System.Serializable]
public class KeyCollector : MonoBehaviour
{

	public Keys NumberKey;

    // Use this for initialization
    void Start()
    {
      
    }
    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
           
           
            // Destroy is deferred to the end of the frame, so the count below still runs.
            Destroy(gameObject);
            NumberKey = (Keys)GetComponent("Keys");
            Keys.key++;
        }

    }


}
