/*
 * Counts a minutes-and-seconds timer down in FixedUpdate and writes it as "MM:SS" into
 * Timer_Label.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerUI : MonoBehaviour {

	public float Minutes = 1.0f;
	public float Seconds = 30f;
	public Text Timer_Label;
	public bool Timer_Ended;

	void Start () {

	}

	void FixedUpdate () {

		if (Timer_Ended == false) {

			// Seconds only falls to about 1 before it rolls over: from 1:30 the timer reaches
			// about 1:01, jumps to 0:59, and then ends near 0:01.
			if (Seconds > 1) {
				Seconds -= Time.deltaTime;
			} else {
				if (Minutes > 0) {
					Seconds = 59;
					Minutes--;
				} else {
					Timer_Ended = true;
				}
			}
		} else {
			// Once the timer has ended, every step resets it to 1:05 without clearing Timer_Ended,
			// so the label then stays at "01:05".
			Minutes = 1.0f;
			Seconds = 5f;
		}
		
		if (Seconds <= 9.5) {
			Timer_Label.text = "0" + Minutes.ToString ("F0") + ":" + "0" + Seconds.ToString ("F0");
		} else {
			Timer_Label.text = "0" + Minutes.ToString ("F0") + ":" + Seconds.ToString ("F0");
		}
	}
}
