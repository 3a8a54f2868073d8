/*
 * On each FixedUpdate step, hides both reminder parts when GameData's Subscribed is 1, and
 * otherwise shows them only while MainMenu_Canvas is active. Only elements 0 and 1 of
 * Reminder_Parts are touched, so the array needs at least two.
 */
using UnityEngine;

public class SubscribeReminderDisplay : MonoBehaviour {

	public GameObject Game_Data_Save;
	public GameObject[] Reminder_Parts;
	public GameObject MainMenu_Canvas;

	void Start () {
		
	}

	void FixedUpdate () {

		if (Game_Data_Save != null) {

			if (Game_Data_Save.GetComponent<GameData> ().Subscribed == 1) {
				Reminder_Parts [0].SetActive (false);
				Reminder_Parts [1].SetActive (false);
			} else {

				if (MainMenu_Canvas.activeSelf) {
					Reminder_Parts [0].SetActive (true);
					Reminder_Parts [1].SetActive (true);
				} else {
					Reminder_Parts [0].SetActive (false);
					Reminder_Parts [1].SetActive (false);
				}
			}

		} else {
			Game_Data_Save = GameObject.Find ("Game_Data_Save");
		}
	
	}
}
