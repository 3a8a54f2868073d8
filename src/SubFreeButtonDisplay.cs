/*
 * Decides every frame whether Free_Button shows. While Subscribed_Used is 0, the button follows
 * Subscribed being 1; once Subscribed_Used is nonzero, only Always_Free keeps it visible.
 */
using UnityEngine;

public class SubFreeButtonDisplay : MonoBehaviour {

	public GameObject Game_Data_Save;
	public GameObject Free_Button;
	public bool isSuperPowers;
	public bool Always_Free;

	void Start () {

		// Except on super-power screens, the inspector value is replaced once by the Free_Button
		// held by the CharacterBoughtDisplay on this same object.
		if (isSuperPowers == false) {
			Free_Button = gameObject.GetComponent<CharacterBoughtDisplay>().Free_Button;
		}

	}

	void Update () {

		if (Game_Data_Save != null) {
			if (Game_Data_Save.GetComponent<GameData> ().Subscribed_Used == 0) {
				if (Game_Data_Save.GetComponent<GameData> ().Subscribed == 1) {
					Free_Button.SetActive (true);
				} else {
					Free_Button.SetActive (false);
				}
			} else {

				if (Always_Free == false) {
					Free_Button.SetActive (false);
				} else {
					Free_Button.SetActive (true);
				}

			}

		} else {
			Game_Data_Save = GameObject.Find ("Game_Data_Save");
		}

	}
}
