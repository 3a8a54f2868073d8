/*
 * Mirrors GameData's Respect, on a 0 to 100 scale, into a whole-number percentage label and this
 * Slider. Police_Message shows only while Respect equals exactly 100. For example, Respect 40
 * shows "40%" and sets the slider to 0.4.
 */
using UnityEngine;
using UnityEngine.UI;

public class RespectDisplay : MonoBehaviour {

	public GameObject Game_Data_Save;
	public Text Respect_Amount;
	public GameObject Police_Message;

	void Start () {
		
	}

	void Update () {

		if (Game_Data_Save != null) {
			Respect_Amount.text = Game_Data_Save.GetComponent<GameData> ().Respect.ToString ("F0") + "%";
			gameObject.GetComponent<Slider> ().value = Game_Data_Save.GetComponent<GameData> ().Respect / 100f;

			if (Game_Data_Save.GetComponent<GameData> ().Respect == 100) {
				Police_Message.SetActive (true);
			} else {
				Police_Message.SetActive (false);
			}

		} else {
			Game_Data_Save = GameObject.Find ("Game_Data_Save");
		}

	}
}
