/*
 * While the GameData on Game_Data_Save has Tutorial_Enabled equal to 1, Tutorial_Canvas follows
 * whether InGame_Canvas is active; otherwise the canvas is hidden once. Until that object is found
 * by name, each frame only retries the lookup.
 */
using UnityEngine;

public class DisplayTutorial : MonoBehaviour {

	public bool Set_Off;
	public GameObject Game_Data_Save;
	public GameObject Tutorial_Canvas;
	public GameObject InGame_Canvas;

	void Start () {

	}

	void Update () {

		if (Game_Data_Save != null) {
			if (Game_Data_Save.GetComponent<GameData> ().Tutorial_Enabled == 1) {

				if (InGame_Canvas.activeSelf) {
					Tutorial_Canvas.SetActive (true);
				} else {
					Tutorial_Canvas.SetActive (false);
				}

				Set_Off = false;
			} else if (Set_Off == false) {
				Tutorial_Canvas.SetActive (false);
				Set_Off = true;
			}
		} else {
			Game_Data_Save = GameObject.Find ("Game_Data_Save");
		}
	}
}
