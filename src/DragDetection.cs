/*
 * Tells a tap from a drag. A press held past 0.1 s sets Dragging, and horizontal mouse motion then
 * moves CardSlider.XAxis until release. A shorter press opens a 0.2 s window in which Allow_Click
 * is true. Dragging moves nothing while the CanvasTracker on Buying_Super_Powers reports
 * Canvas_On.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DragDetection : MonoBehaviour {

	public GameObject Card_Slider;
	public bool Allow_Click;
	public bool Dragging;
	public Coroutine Start_Clicked_Timed;
	public GameObject Buying_Super_Powers;

	void Start () {
		
	}

	void Update () {

		if (Dragging == true && Buying_Super_Powers.GetComponent<CanvasTracker>().Canvas_On == false) {
			// Mouse X is scaled by frame time and divided by 7, so an axis value of 7 at deltaTime
			// 0.02 adds 0.02 to XAxis.
			Card_Slider.GetComponent<CardSlider> ().XAxis += (((Input.GetAxis ("Mouse X") * Time.deltaTime) / 7f) * 1);
		}

		if(Input.GetMouseButtonDown (0)){
			Allow_Click = false;
			Start_Clicked_Timed = StartCoroutine (Clicked_Timed());
		}

		if (Input.GetMouseButtonUp (0)) {

			// Stopping the pending 0.1 s coroutine keeps a quick release from turning into a drag
			// after the button is already up.
			if(Start_Clicked_Timed != null){
				StopCoroutine(Start_Clicked_Timed);
			}

			if (Dragging == true) {
				Allow_Click = false;
				Dragging = false;
			} else {
				Allow_Click = true;
				StartCoroutine (Available_Timed ());
			}
		}

	}

	IEnumerator Available_Timed(){
		yield return new WaitForSeconds (0.2f);
		Allow_Click = false;
	}

	IEnumerator Clicked_Timed(){
		yield return new WaitForSeconds (0.1f);
		Dragging = true;
	}

}
