using UnityEngine;

public class healthPlusUse: MonoBehaviour {
	
	public GUITexture healthUse;
	public AudioClip butttonClick;
	public GUIText healthUseNumber;
	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {
		healthUseNumber.text=""+HealthPlus.healthNumbers;
		// Potions are usable only while health is below 100 and at least one remains.
		if(HealthPlus.healthNumbers>0 && player_Health1.curHealth<100)
		{
			if (Input.GetMouseButtonDown(0) == true && healthUse.HitTest(Input.mousePosition))
			{
				// Click sound plays only while the "ON" preference is 0.
				if(PlayerPrefs.GetInt("ON")==0)
				audio.PlayOneShot(butttonClick);
				// Brings health back to 100, no higher.
				player_Health1.curHealth=100;
				HealthPlus.healthNumbers=HealthPlus.healthNumbers-1;
			}
		}
	
	}
}
