using UnityEngine;
using RacingGameKit;

public class playerCarGiveName : MonoBehaviour {
	
	public string playerNamed;
	
	Racer_Register racerRegister;
	

	
	// Use this for initialization
	void Awake () {
		
		// Requires a Racer_Register on the same GameObject; without it the name assignment throws.
		racerRegister = GetComponent<RacingGameKit.Racer_Register> ();
		
		// An unset key yields an empty name.
		playerNamed = PlayerPrefs.GetString("playerName");

		racerRegister.RacerName = playerNamed;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
