/*
 * Plays the Off_Animation_Name clip once each time PauseTracker reports WasPaused. Play_Animation
 * clears when WasPaused goes false, which arms the next play.
 */
using UnityEngine;

public class PauseBugFix : MonoBehaviour {

	public string Off_Animation_Name;
	public GameObject Pause_Tracker;
	private bool Play_Animation;

	void Start () {
		
	}

	void Update () {

		if (Pause_Tracker.GetComponent<PauseTracker> ().WasPaused) {
			if (Play_Animation == false) {
				gameObject.GetComponent<Animation> ().Play (Off_Animation_Name);
				Play_Animation = true;
			}
		} else {
			Play_Animation = false;
		}

	}
}
