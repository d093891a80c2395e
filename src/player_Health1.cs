using UnityEngine;

/// <summary>
/// The player's health under the name that the enemies and potions use: curHealth is the curHealth
/// of the PlayerHealth on the object tagged "Player", so there is one value.
/// </summary>
public class player_Health1 : MonoBehaviour
{
	public static bool isGameOver;

	public static int curHealth {
		get { return Player ().curHealth; }
		set { Player ().curHealth = value; }
	}

	static PlayerHealth Player ()
	{
		return (PlayerHealth)GameObject.FindWithTag ("Player").GetComponent (typeof(PlayerHealth));
	}
}
