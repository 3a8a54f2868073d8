/*
 * Makes a one-time HUD adjustment when the screen matches one of three exact resolutions.
 * Which_HUD 0 rescales this RectTransform, 1 sets this Text's font size to 14, and any other value
 * only marks the fix as done.
 */
using UnityEngine;
using UnityEngine.UI;

public class FixBuggyScreen : MonoBehaviour {

	public int Which_HUD;
	public bool Fix_HUD;

	void Start () {

	}

	void Update () {
		
		if((Screen.width == 2160 && Screen.height == 1080) || (Screen.width == 2960 && Screen.height == 1440) || (Screen.width == 847 && Screen.height == 424)){

			if(Fix_HUD == false){
				
				if (Which_HUD == 0) {
					gameObject.GetComponent<RectTransform> ().localScale = new Vector3 (0.8f, 0.76f, 0f);
				} else if (Which_HUD == 1) {
					gameObject.GetComponent<Text> ().fontSize = 14;
				}

				// Fix_HUD stops a repeat, and nothing here clears it if the resolution later
				// changes.
				Fix_HUD = true;
			}

		}

	}
}
