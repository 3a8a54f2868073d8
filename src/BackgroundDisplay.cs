/*
 * Each frame copies the main menu canvas's active state onto its backdrop, and shows the blank
 * backdrop only while the CanvasTracker reports no active canvas.
 */
using UnityEngine;

public class BackgroundDisplay : MonoBehaviour {

	public GameObject MainMenu_Canvas;
	public GameObject MainMenu_Background;

	public GameObject Blank_Background;

	public GameObject Character_Canvas_Management;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(MainMenu_Canvas.activeSelf)
		{
			MainMenu_Background.SetActive (true);
		}
		else
		{
			MainMenu_Background.SetActive (false);
		}

		// Canvas_On is also false when no canvas has registered yet.
		if(Character_Canvas_Management.GetComponent<CanvasTracker>().Canvas_On)
		{
			Blank_Background.SetActive(false);
		}
		else
		{
			Blank_Background.SetActive(true);
		}
			
		
	}
}
