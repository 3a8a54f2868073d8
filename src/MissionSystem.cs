/*
 * Runs one mission zone: a trigger that spawns a mission prefab when the player's detector enters,
 * tracks leaving and returning, and settles success or failure. OnTriggerEnter and OnTriggerExit
 * set Inside_Mission and stop or start the Boundary_Timed countdown. Update reads that flag each
 * frame to spawn the mission once, hide or show it and its UI, and watch the clone's ThugManager
 * until Criminal_Amount reaches 0. Success pays respect or boss achievements, coins and health,
 * and saves them to PlayerPrefs. Failure comes from the countdown running out or the in-game
 * TimerUI ending.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MissionSystem : MonoBehaviour 
{
	[Header("Mission Variables")]
	public bool Inside_Mission;
	public GameObject Mission_Alert;
	public bool Mission_Finished;
	/// <summary>
	/// Seconds left to return after leaving a started mission. Boundary_Timed counts it down,
	/// Update shows it rounded in Boundary_Message, and it is reset to 15 while Mission_Finished is
	/// set.
	/// </summary>
	public float Boundary_Time = 15f;
	public Coroutine Start_Boundary_Timed;
	public bool Mission_Started;
	public GameObject Mission_Return;
	public bool Set_Mission_Finished;
	public GameObject Player_Found;
	public GameObject Mission_Activator; 

	[Header("UI Variables")]
	public GameObject Boundary_Canvas;
	public Text Boundary_Message;

	[Header("Mission Spawn Variables")]
	public bool Spawn_Mission;
	public GameObject[] Missions;
	public GameObject[] Boss_Missions;
	public GameObject Mission_Clone;
	/// <summary>
	/// Random index into Missions from 0 to 11, read only on the frame it is rolled.
	/// </summary>
	public int Which_Mission;
	public bool Mission_Active;
	/// <summary>
	/// Set_Player_Left latches so that Player_Left is raised once per departure. Update clears the
	/// latch on return and clears Player_Left 0.2 s after the return.
	/// </summary>
	public bool Set_Player_Left;
	public bool Player_Left;

	[Header("Misc Variables")]
	public bool Set_Player_Left_Off_Timed;
	public Coroutine Start_Player_Left_Off_Timed;
	public GameObject Game_Data_Save;
	public int Coins_Given;
	public bool Give_Player_Health;
	public bool Activate_Objectives;
	public GameObject InGame_Canvas;
	public bool Set_Timer_Canvas_On;
	public bool Set_Disable_Pickup_Timed;
	public GameObject Ambient_Music;

	[Header("Mission Text")]
	public string Mission_Start_Text;
	public string Mission_Complete_Text;
	public bool Play_Mission_Start_Text;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Game_Data_Save is looked up by name on any frame it is null, and the whole mission-state
		// block below waits until it is found.
		if(Game_Data_Save != null)
		{
			if(Inside_Mission == true)
			{
				// Spawning happens only on the first frame inside, before Mission_Started is set
				// below. Later frames inside take the else branch, which re-shows a clone that was
				// hidden while the player was away.
				if(Mission_Started == false)
				{
					if(Spawn_Mission == false)
					{
						if(Game_Data_Save.GetComponent<GameData>().Fighting_Boss == false)
						{
							// Integer Random.Range excludes the upper bound, so Which_Mission is 0
							// to 11 and Missions needs at least 12 entries. Value n spawns
							// Missions[n] at this zone's position and rotation.
							Which_Mission = Random.Range(0, 12);
							if(Which_Mission == 0)
							{
								Mission_Clone = Instantiate(Missions[0], transform.position, transform.rotation);
							}
							else if(Which_Mission == 1)
							{
								Mission_Clone = Instantiate(Missions[1], transform.position, transform.rotation);
							}
							else if(Which_Mission == 2)
							{
								Mission_Clone = Instantiate(Missions[2], transform.position, transform.rotation);
							}
							else if(Which_Mission == 3)
							{
								Mission_Clone = Instantiate(Missions[3], transform.position, transform.rotation);
							}
							else if(Which_Mission == 4)
							{
								Mission_Clone = Instantiate(Missions[4], transform.position, transform.rotation);
							}
							else if(Which_Mission == 5)
							{
								Mission_Clone = Instantiate(Missions[5], transform.position, transform.rotation);
							}
							else if(Which_Mission == 6)
							{
								Mission_Clone = Instantiate(Missions[6], transform.position, transform.rotation);
							}
							else if(Which_Mission == 7)
							{
								Mission_Clone = Instantiate(Missions[7], transform.position, transform.rotation);
							}
							else if(Which_Mission == 8)
							{
								Mission_Clone = Instantiate(Missions[8], transform.position, transform.rotation);
							}
							else if(Which_Mission == 9)
							{
								Mission_Clone = Instantiate(Missions[9], transform.position, transform.rotation);
							}
							else if(Which_Mission == 10)
							{
								Mission_Clone = Instantiate(Missions[10], transform.position, transform.rotation);
							}
							else if(Which_Mission == 11)
							{
								Mission_Clone = Instantiate(Missions[11], transform.position, transform.rotation);
							}
						}
						else
						{
							// Which_Boss n from 1 to 11 spawns Boss_Missions[n - 1]; for example,
							// boss 3 spawns Boss_Missions[2]. The reroll after a boss win keeps
							// Which_Boss in that same range.
							if(Game_Data_Save.GetComponent<GameData>().Which_Boss == 1)
							{
								Mission_Clone = Instantiate(Boss_Missions[0], transform.position, transform.rotation);
							}
							else if(Game_Data_Save.GetComponent<GameData>().Which_Boss == 2)
							{
								Mission_Clone = Instantiate(Boss_Missions[1], transform.position, transform.rotation);
							}
							else if(Game_Data_Save.GetComponent<GameData>().Which_Boss == 3)
							{
								Mission_Clone = Instantiate(Boss_Missions[2], transform.position, transform.rotation);
							}
							else if(Game_Data_Save.GetComponent<GameData>().Which_Boss == 4)
							{
								Mission_Clone = Instantiate(Boss_Missions[3], transform.position, transform.rotation);
							}
							else if(Game_Data_Save.GetComponent<GameData>().Which_Boss == 5)
							{
								Mission_Clone = Instantiate(Boss_Missions[4], transform.position, transform.rotation);
							}
							else if(Game_Data_Save.GetComponent<GameData>().Which_Boss == 6)
							{
								Mission_Clone = Instantiate(Boss_Missions[5], transform.position, transform.rotation);
							}
							else if(Game_Data_Save.GetComponent<GameData>().Which_Boss == 7)
							{
								Mission_Clone = Instantiate(Boss_Missions[6], transform.position, transform.rotation);
							}
							else if(Game_Data_Save.GetComponent<GameData>().Which_Boss == 8)
							{
								Mission_Clone = Instantiate(Boss_Missions[7], transform.position, transform.rotation);
							}
							else if(Game_Data_Save.GetComponent<GameData>().Which_Boss == 9)
							{
								Mission_Clone = Instantiate(Boss_Missions[8], transform.position, transform.rotation);
							}
							else if(Game_Data_Save.GetComponent<GameData>().Which_Boss == 10)
							{
								Mission_Clone = Instantiate(Boss_Missions[9], transform.position, transform.rotation);
							}
							else if(Game_Data_Save.GetComponent<GameData>().Which_Boss == 11)
							{
								Mission_Clone = Instantiate(Boss_Missions[10], transform.position, transform.rotation);
							}
						}
							
						// Every mission prefab must carry MissionTextSender. Its texts are copied
						// here, and its coin range is read on success.
						Mission_Start_Text = Mission_Clone.GetComponent<MissionTextSender>().Mission_Start_Text;
						Mission_Complete_Text = Mission_Clone.GetComponent<MissionTextSender>().Mission_Complete_Text;
						// The clone becomes a child of this zone. A ThugManager on the clone, when
						// present, gets this zone back as Mission_System.
						Mission_Clone.transform.parent = gameObject.transform;
						if(Mission_Clone.GetComponent<ThugManager>())
						{
							Mission_Clone.GetComponent<ThugManager>().Mission_System = gameObject;
						}
						Spawn_Mission = true;
					}
				}
				else
				{
					Spawn_Mission = false;
					if(Mission_Clone != null)
					{
						Mission_Clone.SetActive(true);
					}
				}
				// Runs on every frame inside. The invite, the return prompt and the countdown
				// canvas are hidden, and this zone's MiniMapComponent is switched off.
				Mission_Started = true;
				Mission_Alert.SetActive(false);
				Mission_Return.SetActive(false);
				Boundary_Canvas.SetActive(false);
				gameObject.GetComponent<MiniMapComponent>().enabled = false;
				Set_Player_Left = false;
				// Player_Left, raised when the player left a started mission, is cleared 0.2 s
				// after the return. The latch starts that coroutine only once per stay.
				if(Player_Left == true && Set_Player_Left_Off_Timed == false)
				{
					Start_Player_Left_Off_Timed = StartCoroutine(Player_Left_Timed_Off());
					Set_Player_Left_Off_Timed = true;
				}
			}
			else
			{
				// Leaving again cancels any pending clear of Player_Left.
				Set_Player_Left_Off_Timed = false;
				if(Start_Player_Left_Off_Timed != null)
				{
					StopCoroutine(Start_Player_Left_Off_Timed);
				}
				// Before a start, the zone only shows its invite. After a start, leaving shows the
				// return prompt and the countdown and deactivates the clone until the player comes
				// back.
				if(Mission_Started == false)
				{ 
					Mission_Alert.SetActive(true);
					Mission_Return.SetActive(false);
					Boundary_Canvas.SetActive(false);
				}
				else
				{
					Mission_Alert.SetActive(false);
					Mission_Return.SetActive(true);
					Boundary_Canvas.SetActive(true);
					if(Mission_Clone != null)
					{
						Mission_Clone.SetActive(false);
					}
					if(Set_Player_Left == false)
					{
						Player_Left = true;
						Set_Player_Left = true;
					}
					// F0 rounds to a whole number, so 14.6 seconds left reads as 15 and 0.4
					// seconds reads as 0.
					Boundary_Message.text = "You have " + Boundary_Time.ToString("F0") + " seconds to get back to your mission.";
				}
				gameObject.GetComponent<MiniMapComponent>().enabled = true;
			}

			// Completion is checked whether the player is inside or outside. A ThugManager whose
			// Criminal_Amount is 0 counts as success.
			if(Mission_Clone != null)
			{
				if(Mission_Clone.GetComponent<ThugManager>())
				{
					if(Mission_Clone.GetComponent<ThugManager>().Criminal_Amount == 0)
					{
						Mission_Finished = true;
						Inside_Mission = false;
						Mission_Started = false;
						Boundary_Canvas.SetActive(false);
						Player_Left = false;
						Set_Player_Left = false;
						Mission_Activator.GetComponent<MissionActivation>().Mission_Is_Finished = true;
						GameObject.Find("Building_Detector").GetComponent<BuildingDetection>().Left_Wall_Detected = false;
						GameObject.Find("Building_Detector").GetComponent<BuildingDetection>().Right_Wall_Detected = false;
						if(Game_Data_Save.GetComponent<GameData>().Fighting_Boss == false)
						{
							// An ordinary mission adds 9 to 14 respect, because the integer range
							// excludes 15, and plays the respect bar animation.
							Game_Data_Save.GetComponent<GameData>().Respect += Random.Range(9, 15);
							GameObject.Find("Respect_Bar_UI").GetComponent<Animation>().Play("Respect_Bar_Display");
						}
						else
						{
							// A boss win always sets achievement 2, then one more per boss: bosses
							// 1 to 8 map to achievements 3 to 10, boss 9 to 12, boss 10 to 11 and
							// boss 11 to 13. Each flag is saved to PlayerPrefs under the key of
							// the same name.
							Game_Data_Save.GetComponent<GameData>().has_Achievement_2 = 1;
							PlayerPrefs.SetInt("has_Achievement_2", Game_Data_Save.GetComponent<GameData>().has_Achievement_2);
							if(Game_Data_Save.GetComponent<GameData>().Which_Boss == 1)
							{
								Game_Data_Save.GetComponent<GameData>().has_Achievement_3 = 1;
								PlayerPrefs.SetInt("has_Achievement_3", Game_Data_Save.GetComponent<GameData>().has_Achievement_3);
							}
							else if(Game_Data_Save.GetComponent<GameData>().Which_Boss == 2)
							{
								Game_Data_Save.GetComponent<GameData>().has_Achievement_4 = 1;
								PlayerPrefs.SetInt("has_Achievement_4", Game_Data_Save.GetComponent<GameData>().has_Achievement_4);
							}
							else if(Game_Data_Save.GetComponent<GameData>().Which_Boss == 3)
							{
								Game_Data_Save.GetComponent<GameData>().has_Achievement_5 = 1;
								PlayerPrefs.SetInt("has_Achievement_5", Game_Data_Save.GetComponent<GameData>().has_Achievement_5);
							}
							else if(Game_Data_Save.GetComponent<GameData>().Which_Boss == 4)
							{
								Game_Data_Save.GetComponent<GameData>().has_Achievement_6 = 1;
								PlayerPrefs.SetInt("has_Achievement_6", Game_Data_Save.GetComponent<GameData>().has_Achievement_6);
							}
							else if(Game_Data_Save.GetComponent<GameData>().Which_Boss == 5)
							{
								Game_Data_Save.GetComponent<GameData>().has_Achievement_7 = 1;
								PlayerPrefs.SetInt("has_Achievement_7", Game_Data_Save.GetComponent<GameData>().has_Achievement_7);
							}
							else if(Game_Data_Save.GetComponent<GameData>().Which_Boss == 6)
							{
								Game_Data_Save.GetComponent<GameData>().has_Achievement_8 = 1;
								PlayerPrefs.SetInt("has_Achievement_8", Game_Data_Save.GetComponent<GameData>().has_Achievement_8);
							}
							else if(Game_Data_Save.GetComponent<GameData>().Which_Boss == 7)
							{
								Game_Data_Save.GetComponent<GameData>().has_Achievement_9 = 1;
								PlayerPrefs.SetInt("has_Achievement_9", Game_Data_Save.GetComponent<GameData>().has_Achievement_9);
							}
							else if(Game_Data_Save.GetComponent<GameData>().Which_Boss == 8)
							{
								Game_Data_Save.GetComponent<GameData>().has_Achievement_10 = 1;
								PlayerPrefs.SetInt("has_Achievement_10", Game_Data_Save.GetComponent<GameData>().has_Achievement_10);
							}
							else if(Game_Data_Save.GetComponent<GameData>().Which_Boss == 9)
							{
								Game_Data_Save.GetComponent<GameData>().has_Achievement_12 = 1;
								PlayerPrefs.SetInt("has_Achievement_12", Game_Data_Save.GetComponent<GameData>().has_Achievement_12);
							}
							else if(Game_Data_Save.GetComponent<GameData>().Which_Boss == 10)
							{
								Game_Data_Save.GetComponent<GameData>().has_Achievement_11 = 1;
								PlayerPrefs.SetInt("has_Achievement_11", Game_Data_Save.GetComponent<GameData>().has_Achievement_11);
							}
							else if(Game_Data_Save.GetComponent<GameData>().Which_Boss == 11)
							{
								Game_Data_Save.GetComponent<GameData>().has_Achievement_13 = 1;
								PlayerPrefs.SetInt("has_Achievement_13", Game_Data_Save.GetComponent<GameData>().has_Achievement_13);
							}
							// After a boss win, the next boss is rerolled from 1 to 11, respect
							// restarts at 0, and the stored activator and boss flag are cleared.
							Game_Data_Save.GetComponent<GameData>().Which_Boss = Random.Range(1, 12);
							Game_Data_Save.GetComponent<GameData>().Respect = 0;
							Game_Data_Save.GetComponent<GameData>().Mission_Activator = null;
							Game_Data_Save.GetComponent<GameData>().Fighting_Boss = false;

						}
						// Saved on both paths, so the boss reset to 0 persists too.
						PlayerPrefs.SetFloat("Respect", Game_Data_Save.GetComponent<GameData>().Respect);
						// Integer Random.Range excludes Max_Spider_Coins: with Min 10 and Max 20
						// the reward is 10 to 19.
						Coins_Given = Random.Range(Mission_Clone.GetComponent<MissionTextSender>().Min_Spider_Coins, Mission_Clone.GetComponent<MissionTextSender>().Max_Spider_Coins);
						// Non-Other_Mission missions finished at exactly 100 health pay double (15
						// becomes 30) and play the Perfect animation. Other_Mission rewards never
						// double.
						if(Mission_Clone.GetComponent<ThugManager>().Other_Mission == false)
						{
							if(GameObject.Find("Player_Controller").GetComponent<PlayerHealth>().Health == 100)
							{
								Coins_Given = Coins_Given * 2;
								GameObject.Find("Perfect_UI").GetComponent<Animation>().Play("Perfect_Display");
							}
						}
						Game_Data_Save.GetComponent<GameData>().SpiderCoins += Coins_Given;
						PlayerPrefs.SetInt("SpiderCoins", Game_Data_Save.GetComponent<GameData>().SpiderCoins);
						// The int formats with no decimals, so the popup reads, for example, +30.
						GameObject.Find("SpiderCoins_Add_UI").GetComponent<Text>().text = "+" + Coins_Given.ToString("F0");
						
						GameObject.Find("SpiderCoins_Add_UI").GetComponent<Animation>().Play("Coins_Add");
						GameObject.Find("Mission_Message_UI").GetComponent<Animation>().Play("Mission_Message");
						GameObject.Find("Mission_Message_UI").GetComponent<MissionMessage>().Mission_Text.text = Mission_Complete_Text;
						// The mission timer is hidden and rewound to 1 minute 5 seconds, the same
						// values the timer-failure and exit paths use.
						if(InGame_Canvas != null)
						{
							InGame_Canvas.GetComponent<AbilityDisplay>().Timer_Canvas.SetActive(false);
							InGame_Canvas.GetComponent<AbilityDisplay>().Timer_Canvas.GetComponent<TimerUI>().Minutes = 1;
							InGame_Canvas.GetComponent<AbilityDisplay>().Timer_Canvas.GetComponent<TimerUI>().Seconds = 5;
						}
						GameObject.Find("Success_Sound").GetComponent<AudioSource>().Play();
						// 15 health is added with no cap here and saved right away.
						Player_Found.GetComponent<PlayerHealth>().Health += 15;
						PlayerPrefs.SetFloat("Health", Player_Found.GetComponent<PlayerHealth>().Health);
						// Destroy takes effect at the end of the frame, but nulling the field now
						// makes the later checks in this frame skip the clone.
						Destroy(Mission_Clone);
						Ambient_Music.GetComponent<AudioSource>().mute = false;
						Mission_Clone = null;
					}
				}
			}
		}
		else
		{
			Game_Data_Save = GameObject.Find("Game_Data_Save");
		}

		// For Other_Mission clones, the player's InjuredPickup, ArrowTarget and SpineIdentfier are
		// enabled every frame. Injured_Saved forces Criminal_Amount to 0, which the completion
		// check above picks up on the next frame.
		if(Player_Found != null)
		{
			if(Mission_Clone != null)
			{
				if(Mission_Clone.GetComponent<ThugManager>().Other_Mission)
				{
					Player_Found.GetComponent<InjuredPickup>().enabled = true;
					Player_Found.GetComponent<ArrowTarget>().enabled = true;
					Player_Found.GetComponent<SpineIdentfier>().enabled = true;
					if(Player_Found.GetComponent<InjuredPickup>().Injured_Saved == true)
					{
						Player_Found.GetComponent<InjuredPickup>().Picking_Up_Injured = false;
						Player_Found.GetComponent<ArrowTarget>().Targeting = false;
						Mission_Clone.GetComponent<ThugManager>().Criminal_Amount = 0;
						Player_Found.GetComponent<InjuredPickup>().Injured_Saved = false;
					}
				}
			}
		}

		// The start message plays once per start, because Play_Mission_Start_Text is cleared
		// whenever no mission is started.
		if(Mission_Started == true)
		{
			if(Play_Mission_Start_Text == false)
			{
				GameObject.Find("Mission_Message_UI").GetComponent<Animation>().Play("Mission_Message");
				GameObject.Find("Mission_Message_UI").GetComponent<MissionMessage>().Mission_Text.text = Mission_Start_Text;
				Play_Mission_Start_Text = true;
			}
			

			// The trigger grows to 19.32 while a mission runs and shrinks to 9.8 otherwise, so the
			// player must go farther to leave than to enter. Mission_Clone must be set whenever
			// Mission_Started is true, because it is read just below.
			gameObject.GetComponent<SphereCollider>().radius = 19.32f;
			if(Mission_Clone.GetComponent<ThugManager>().Other_Mission)
			{
				if(Activate_Objectives == false)
				{
					GameObject.Find("Objective_Manager").GetComponent<ObjectiveManager>().Objectives[0].SetActive(true);
					GameObject.Find("Objective_Manager").GetComponent<ObjectiveManager>().Objectives[1].SetActive(true);
					Activate_Objectives = true;
				}
				// For Other_Mission clones, InGame_Canvas is fetched here every frame. The
				// timer-failure check below runs only once this field is set.
				InGame_Canvas = GameObject.Find("InGame_Canvas");
				if(Set_Timer_Canvas_On == false)
				{
					InGame_Canvas.GetComponent<AbilityDisplay>().Timer_Canvas.SetActive(true);
					Set_Timer_Canvas_On = true;
				}
			}
		}
		else
		{
			gameObject.GetComponent<SphereCollider>().radius = 9.8f;
			Play_Mission_Start_Text = false;
			Activate_Objectives = false;
			Set_Timer_Canvas_On = false;
		}
		if(InGame_Canvas != null)
		{
			// A finished TimerUI fails the mission with the same resets as the boundary countdown.
			// It also clears the player's targeting and pickup state and rewinds the timer.
			// Timer_Ended is cleared last so the failure is handled once.
			if(InGame_Canvas.GetComponent<AbilityDisplay>().Timer_Canvas.GetComponent<TimerUI>().Timer_Ended == true)
			{
				Destroy(Mission_Clone);
				Mission_Clone = null;
				Mission_Started = false;
				Boundary_Canvas.SetActive(false);
				Player_Left = false;
				Set_Player_Left = false;
				Inside_Mission = false;
				GameObject.Find("Mission_Message_UI").GetComponent<Animation>().Play("Mission_Message");
				GameObject.Find("Mission_Message_UI").GetComponent<MissionMessage>().Mission_Text.text = "Mission Failed";
				// As when the boundary countdown fails a mission: a boss fight ends and music returns.
				Game_Data_Save.GetComponent<GameData>().Mission_Activator = null;
				if(Game_Data_Save.GetComponent<GameData>().Fighting_Boss == true)
				{
					Game_Data_Save.GetComponent<GameData>().Respect = 0;
					PlayerPrefs.SetFloat("Respect", Game_Data_Save.GetComponent<GameData>().Respect);
				}
				Game_Data_Save.GetComponent<GameData>().Fighting_Boss = false;
				Ambient_Music.GetComponent<AudioSource>().mute = false;
				Mission_Finished = true;
				Mission_Activator.GetComponent<MissionActivation>().Mission_Is_Finished = true;
				Player_Found.GetComponent<ArrowTarget>().Targeting = false;
				Player_Found.GetComponent<InjuredPickup>().Picking_Up_Injured = false;
				InGame_Canvas.GetComponent<AbilityDisplay>().Timer_Canvas.SetActive(false);
				InGame_Canvas.GetComponent<AbilityDisplay>().Timer_Canvas.GetComponent<TimerUI>().Minutes = 1;
				InGame_Canvas.GetComponent<AbilityDisplay>().Timer_Canvas.GetComponent<TimerUI>().Seconds = 5;
				GameObject.Find("Objective_Manager").GetComponent<ObjectiveManager>().Objectives_Complete = true;
				InGame_Canvas.GetComponent<AbilityDisplay>().Timer_Canvas.GetComponent<TimerUI>().Timer_Ended = false;
			}
		}

		// While Mission_Finished stays set, each frame stops any running countdown, sets
		// DisablePickup.Set_Disable_Pickup_Timed on the player, turns off SpineIdentfier and
		// resets Boundary_Time to 15. Player_Found must be set by then.
		if(Mission_Finished == true)
		{
			if(Start_Boundary_Timed != null)
			{
				StopCoroutine(Start_Boundary_Timed);
			}
			Player_Found.GetComponent<DisablePickup>().Set_Disable_Pickup_Timed = true;
			Player_Found.GetComponent<SpineIdentfier>().enabled = false;
			Boundary_Time = 15f;
		}
		else
		{
			// This resets the field on this component, not the one on DisablePickup.
			Set_Disable_Pickup_Timed = false;
		}
		
	}

	/// <summary>
	/// Only colliders tagged PlayerDetect count. Entering cancels a running countdown, so returning
	/// before Boundary_Time reaches 0 avoids failure; the player object comes from that collider's
	/// PlayerContain.
	/// </summary>
	void OnTriggerEnter(Collider Col)
	{
		if(Col.gameObject.tag == "PlayerDetect")
		{ 
			Inside_Mission = true;
			if(Start_Boundary_Timed != null)
			{
				StopCoroutine(Start_Boundary_Timed);
			}
			Player_Found = Col.gameObject.GetComponent<PlayerContain>().Player_Controller;
			if(Mission_Clone != null)
			{
				// Re-entering an Other_Mission zone shows its timer again and clears
				// Activate_Objectives so that Update turns the objectives back on.
				if(Mission_Clone.GetComponent<ThugManager>().Other_Mission)
				{	
					InGame_Canvas.GetComponent<AbilityDisplay>().Timer_Canvas.SetActive(true);
					Activate_Objectives = false;
				}
			}
		}
	}
	void OnTriggerExit(Collider Col)
	{
		if(Col.gameObject.tag == "PlayerDetect")
		{
			// While Picking_Up_Injured is set, the exit is ignored: Inside_Mission stays true and
			// no countdown starts.
			if(!Player_Found.GetComponent<InjuredPickup>().Picking_Up_Injured)
			{
				Inside_Mission = false;
				// Each exit starts a fresh countdown; the previous one was stopped on entry.
				Start_Boundary_Timed = StartCoroutine(Boundary_Timed());

				if(InGame_Canvas != null)
				{
					InGame_Canvas.GetComponent<AbilityDisplay>().Timer_Canvas.SetActive(false);
					InGame_Canvas.GetComponent<AbilityDisplay>().Timer_Canvas.GetComponent<TimerUI>().Minutes = 1;
					InGame_Canvas.GetComponent<AbilityDisplay>().Timer_Canvas.GetComponent<TimerUI>().Seconds = 5;
				}
			}
			if(Mission_Clone != null)
			{
				if(Mission_Clone.GetComponent<ThugManager>().Other_Mission && !Player_Found.GetComponent<InjuredPickup>().Picking_Up_Injured)
				{
					GameObject.Find("Objective_Manager").GetComponent<ObjectiveManager>().Objectives[0].SetActive(false);	
					GameObject.Find("Objective_Manager").GetComponent<ObjectiveManager>().Objectives[1].SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// Started and stopped by Update, this clears Player_Left 0.2 s after a return.
	/// </summary>
	IEnumerator Player_Left_Timed_Off()
	{
		yield return new WaitForSeconds(0.2f);
		Player_Left = false;
	}
	/// <summary>
	/// Counts Boundary_Time down from 15 by frame time, about 900 frames at 60 fps. It then fails
	/// the mission: it destroys the clone, ends any boss fight and resets its respect, shows
	/// Mission Failed, and marks this zone and its activator finished. Setting Mission_Finished
	/// lets the next Update stop this coroutine, which otherwise loops into a new 15 s count.
	/// </summary>
	IEnumerator Boundary_Timed()
	{
		while(true)
		{
			Boundary_Time = 15;
			while(Boundary_Time > 0)
			{
				yield return null;
				Boundary_Time -= Time.deltaTime;
			}

			Destroy(Mission_Clone);
			Mission_Clone = null;
			Mission_Started = false;
			Boundary_Canvas.SetActive(false);
			Player_Left = false;
			Set_Player_Left = false;
			Game_Data_Save.GetComponent<GameData>().Mission_Activator = null;
			if(Game_Data_Save.GetComponent<GameData>().Fighting_Boss == true)
			{
				Game_Data_Save.GetComponent<GameData>().Respect = 0;
				PlayerPrefs.SetFloat("Respect", Game_Data_Save.GetComponent<GameData>().Respect);
			}
			Game_Data_Save.GetComponent<GameData>().Fighting_Boss = false;

			GameObject.Find("Mission_Message_UI").GetComponent<Animation>().Play("Mission_Message");
			GameObject.Find("Mission_Message_UI").GetComponent<MissionMessage>().Mission_Text.text = "Mission Failed";
			
			Ambient_Music.GetComponent<AudioSource>().mute = false;
			Mission_Finished = true;
			Mission_Activator.GetComponent<MissionActivation>().Mission_Is_Finished = true;
			StopCoroutine(Boundary_Timed());
		}
	}
}
