/*
 * Recolors this option button every frame: Selected_Color when the saved GameData setting equals
 * the button's index, UnSelected_Color otherwise. The two flags choose which setting is compared,
 * Sensitivity or Graphics, and the index fields give the value, 0 to 2. Until Game_Data_Save is
 * found by name, each frame retries the lookup and leaves the color as it is.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionsDisplay : MonoBehaviour {

	public GameObject Game_Data_Save;
	public Color Selected_Color;
	public Color UnSelected_Color;

	public bool isSensitivity;
	public int Which_Sensitivity_Option;

	public bool isGraphics;
	public int Which_Graphics_Option;

	void Start () {
		
	}

	void Update () {

		if (Game_Data_Save != null) {
			
			// For example, with Which_Sensitivity_Option 1, a Sensitivity of 1 selects this button
			// and 0 or 2 unselects it. An index outside 0 to 2 matches no branch, so the color is
			// never set.
			if (isSensitivity == true) {
				if(Which_Sensitivity_Option == 0){
					if (Game_Data_Save.GetComponent<GameData> ().Sensitivity == 0) {
						gameObject.GetComponent<Image> ().color = Selected_Color;
					} else {
						gameObject.GetComponent<Image> ().color = UnSelected_Color;
					}
				}
				
				if(Which_Sensitivity_Option == 1){
					if (Game_Data_Save.GetComponent<GameData> ().Sensitivity == 1) {
						gameObject.GetComponent<Image> ().color = Selected_Color;
					} else {
						gameObject.GetComponent<Image> ().color = UnSelected_Color;
					}
				}

				if(Which_Sensitivity_Option == 2){
					if (Game_Data_Save.GetComponent<GameData> ().Sensitivity == 2) {
						gameObject.GetComponent<Image> ().color = Selected_Color;
					} else {
						gameObject.GetComponent<Image> ().color = UnSelected_Color;
					}
				}

			}

			// This block runs after the sensitivity block, so if both flags are set, the graphics
			// result overwrites the sensitivity one.
			if (isGraphics == true) {
				if(Which_Graphics_Option == 0){
					if (Game_Data_Save.GetComponent<GameData> ().Graphics == 0) {
						gameObject.GetComponent<Image> ().color = Selected_Color;
					} else {
						gameObject.GetComponent<Image> ().color = UnSelected_Color;
					}
				}

				if(Which_Graphics_Option == 1){
					if (Game_Data_Save.GetComponent<GameData> ().Graphics == 1) {
						gameObject.GetComponent<Image> ().color = Selected_Color;
					} else {
						gameObject.GetComponent<Image> ().color = UnSelected_Color;
					}
				}

				if(Which_Graphics_Option == 2){
					if (Game_Data_Save.GetComponent<GameData> ().Graphics == 2) {
						gameObject.GetComponent<Image> ().color = Selected_Color;
					} else {
						gameObject.GetComponent<Image> ().color = UnSelected_Color;
					}
				}
			}

		} else {
			Game_Data_Save = GameObject.Find ("Game_Data_Save");
		}

	}
}
