/*
 * Declares an empty serializable component with no fields or behaviour.
 */
using UnityEngine;

[System.Serializable]
public class Missions : MonoBehaviour {

	
}
