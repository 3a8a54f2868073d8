/*
 * Writes into this object's Text whether a super power is enabled, reading the matching
 * Super_Power_N_Disabled value from GameData. A value of 0 means enabled and any other value means
 * disabled. Which_Super_Power selects powers 2 through 5; any other value leaves the text
 * untouched.
 */
using UnityEngine;
using UnityEngine.UI;

public class PowerEnabledDisplay : MonoBehaviour {

	public int Which_Super_Power;
	/// <summary>
	/// This field is private, so the inspector does not set it; Update fills it through
	/// GameObject.Find once an object named Game_Data_Save exists.
	/// </summary>
	GameObject Game_Data_Save;

	void Start () {
		
	}

	void Update () {

		if (Game_Data_Save != null) {
			if(Which_Super_Power == 2){
				// For example, Which_Super_Power 3 with Super_Power_3_Disabled at 1 shows the
				// Super Strength disabled line.
				if (Game_Data_Save.GetComponent<GameData> ().Super_Power_2_Disabled == 0) {
					gameObject.GetComponent<Text> ().text = "Toxic Web is enabled";
				} else {
					gameObject.GetComponent<Text> ().text = "Toxic Web is disabled";
				}

			} else if(Which_Super_Power == 3){
				if (Game_Data_Save.GetComponent<GameData> ().Super_Power_3_Disabled == 0) {
					gameObject.GetComponent<Text> ().text = "Super Strength is enabled";
				} else {
					gameObject.GetComponent<Text> ().text = "Super Strength is disabled";
				}

			} else if(Which_Super_Power == 4){
				if (Game_Data_Save.GetComponent<GameData> ().Super_Power_4_Disabled == 0) {
					gameObject.GetComponent<Text> ().text = "Super Speed is enabled";
				} else {
					gameObject.GetComponent<Text> ().text = "Super Speed is disabled";
				}

			} else if(Which_Super_Power == 5){
				if (Game_Data_Save.GetComponent<GameData> ().Super_Power_5_Disabled == 0) {
					gameObject.GetComponent<Text> ().text = "Flight is enabled";
				} else {
					gameObject.GetComponent<Text> ().text = "Flight is disabled";
				}
			}


		} else {
			Game_Data_Save = GameObject.Find ("Game_Data_Save");
		}

	}
}
