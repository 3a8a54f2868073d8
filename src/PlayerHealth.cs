/*
 * Keeps player health in PlayerPrefs so it carries across loads, and seeds it to 100 when
 * Health_Started is 0. Each physics step then shows it on a slider, clamps it to 0..100, and when
 * it reaches zero hides the in-game UI, disables webbing and the controller, and plays "Dead".
 * Death resets Health_Started so the next load starts full, and zeroes saved Respect if a boss
 * fight is running. PlayerDead shows the death canvas and stops time by setting the time scale to
 * 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerHealth : MonoBehaviour 
{
	public float Health;
	public int Health_Started;
	public Slider Health_Bar;
	public bool Dead;
	public GameObject InGame_Canvas;
	public GameObject CanvasMiniMap;
	public GameObject Death_Canvas;
	public bool Allow_Health;
	public GameObject Game_Data_Save;

	// Use this for initialization
	void Start () {
		Health = PlayerPrefs.GetFloat ("Health");
		Health_Started = PlayerPrefs.GetInt ("Health_Started");
	}
	
	void FixedUpdate () {


		if (!Dead) 
		{
			// Allow_Health stays false on the seeding step, so the bar and death checks start one
			// step later.
			if (Health_Started == 0) 
			{
				Health = 100;
				PlayerPrefs.SetFloat ("Health", Health);
				Health_Started = 1;
				PlayerPrefs.SetInt ("Health_Started", Health_Started);
			} 
			else 
			{
				Allow_Health = true;
			}
		} 
		else 
		{
			Health_Started = 0;
			PlayerPrefs.SetInt ("Health_Started", Health_Started);
				if(Game_Data_Save.GetComponent<GameData>().Fighting_Boss)
				{
				Game_Data_Save.GetComponent<GameData>().Respect = 0;
				PlayerPrefs.SetFloat("Respect", Game_Data_Save.GetComponent<GameData>().Respect);
				}
		}
		if (Allow_Health) 
		{
			// Health 75 gives a slider value of 0.75, so the slider is expected to span 0 to 1.
			Health_Bar.value = Health / 100;
			Health = Mathf.Clamp (Health, 0, 100);
			if (Health <= 0) 
			{
				Dead = true;
			}
			if(Dead)
			{
			InGame_Canvas.SetActive (false);
			CanvasMiniMap.SetActive (false);
			GetComponent<WebMechanic>().Allow_Web_2 = false;
			GetComponent<PlayerController>().enabled = false;
			GetComponent<Animator>().Play("Dead");
			}
		}
	}
	void PlayerDead()
	{
		Death_Canvas.SetActive (true);
		Time.timeScale = 0;
	}
}
