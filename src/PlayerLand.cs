/*
 * Runs the player's landing sequence. A one-second coroutine, started when the controller leaves
 * the ground, arms Allow_Land. If the player then touches down in third person, Player_Land is
 * shown in place of the regular mesh until the selected landing mesh's animator reaches "Idle".
 * While landing, movement speeds are zeroed. Otherwise they are set to 5, or 2 during an attack,
 * as long as all four AllowSpeed flags are true. GameData.Current_Playable (1 to 15) picks which
 * entry of Player_Meshes and Player_Land_Meshes is used. Until the save object is found, only the
 * mesh hiding at the top runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlayerLand : MonoBehaviour {

	/// <summary>
	/// Both arrays are indexed by Current_Playable minus one and need 15 entries, because indices 0
	/// to 14 are used directly.
	/// </summary>
	public GameObject[] Player_Meshes;
	public GameObject[] Player_Land_Meshes;
	public GameObject Player_Land;
	public bool Allow_Land;
	/// <summary>
	/// Set_Land_Time stops a second Land_Time coroutine from starting during one airborne stretch.
	/// Start_Land_Time holds the running one so that touching down can stop it.
	/// </summary>
	public bool Set_Land_Time;
	public Coroutine Start_Land_Time;
	public GameObject Character_Shadow;
	/// <summary>
	/// All four flags must be true for this script to write the normal or attacking speeds. If any
	/// one is false, the speeds are left at whatever they were.
	/// </summary>
	public bool AllowSpeed = true;
	public bool AllowSpeed2 = true;
	public bool AllowSpeed3 = true;
	public bool AllowSpeed4 = true;
	public GameObject Game_Data_Save;
	public GameObject Player_Camera;

	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {

		// In third person the landing object stands in for the regular meshes, so all 15 are
		// hidden while it is active. This runs even before Game_Data_Save is found.
		if (!Player_Camera.GetComponent<UniqueCamera> ().First_Person_Mode && Player_Land.activeSelf) 
		{
			Player_Meshes [0].SetActive (false);
			Player_Meshes [1].SetActive (false);
			Player_Meshes [2].SetActive (false);
			Player_Meshes [3].SetActive (false);
			Player_Meshes [4].SetActive (false);
			Player_Meshes [5].SetActive (false);
			Player_Meshes [6].SetActive (false);
			Player_Meshes [7].SetActive (false);
			Player_Meshes [8].SetActive (false);
			Player_Meshes [9].SetActive (false);
			Player_Meshes [10].SetActive (false);
			Player_Meshes [11].SetActive (false);
			Player_Meshes [12].SetActive (false);
			Player_Meshes [13].SetActive (false);
			Player_Meshes [14].SetActive (false);
		}
		if(Game_Data_Save != null)
		{

		if (GetComponent<PlayerController> ().grounded.currentlyGrounded) 
		{
			// The shadow is shown only when grounded and in third person.
			if (!Player_Camera.GetComponent<UniqueCamera> ().First_Person_Mode) {
				Character_Shadow.SetActive (true);
			} else {
				Character_Shadow.SetActive (false);
			}
			// Stopping the timer on touchdown means an airborne stretch shorter than one second
			// never sets Allow_Land. For example, a 0.5 second hop produces no landing.
			if (Start_Land_Time != null) 
			{
				StopCoroutine (Start_Land_Time);
			}
			Set_Land_Time = false;
		} 
		else 
		{
			Character_Shadow.SetActive (false);
			// Only the first airborne step starts the timer. After one second in the air
			// Allow_Land becomes true and stays true until a touchdown clears it.
			if (!Set_Land_Time) 
			{
				Start_Land_Time = StartCoroutine (Land_Time ());
				Set_Land_Time = true;
			}
			// While airborne, the selected regular mesh is switched on and the landing object is
			// hidden, so leaving the ground cuts any landing short. A value outside 1 to 15
			// enables no mesh.
			if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 1) {
				Player_Meshes [0].SetActive (true);
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 2) {
				Player_Meshes [1].SetActive (true);
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 3) { 
				Player_Meshes [2].SetActive (true);
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 4) { 
				Player_Meshes [3].SetActive (true);
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 5) { 
				Player_Meshes [4].SetActive (true);
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 6) { 
				Player_Meshes [5].SetActive (true);
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 7) { 
				Player_Meshes [6].SetActive (true);
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 8) { 
				Player_Meshes [7].SetActive (true);
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 9) { 
				Player_Meshes [8].SetActive (true);
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 10) { 
				Player_Meshes [9].SetActive (true);
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 11) { 
				Player_Meshes [10].SetActive (true);
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 12) { 
				Player_Meshes [11].SetActive (true);
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 13) { 
				Player_Meshes [12].SetActive (true);
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 14) { 
				Player_Meshes [13].SetActive (true);
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 15) { 
				Player_Meshes [14].SetActive (true);
			}
			Player_Land.SetActive (false);
		}
		// Allow_Land is cleared even when first-person mode prevents showing the landing. For
		// example, after 1.5 seconds in the air in first person, touchdown shows nothing and the
		// landing is used up.
		if (Allow_Land && GetComponent<PlayerController> ().grounded.currentlyGrounded) 
		{
			if (!Player_Camera.GetComponent<UniqueCamera> ().First_Person_Mode) {
				Player_Land.SetActive (true);
			}
			Allow_Land = false;
		}
		// Because Player_Land can be enabled just above, movement is frozen in the same step the
		// landing begins.
		if (Player_Land.activeSelf) 
		{
			GetComponent<PlayerController> ().movement.forwardSpeed = 0;
			GetComponent<PlayerController> ().movement.sideSpeed = 0;
			GetComponent<PlayerController> ().movement.backSpeed = 0;
			// The landing ends once layer 0 of the selected landing mesh's animator is in a state
			// named "Idle". Then the regular mesh returns and Player_Land is hidden. With a value
			// outside 1 to 15 no branch matches, so only leaving the ground hides it.
			if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 1) {
				if (Player_Land_Meshes [0].GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Idle")) {
					Player_Meshes [0].SetActive (true);
					Player_Land.SetActive (false);
				}
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 2) {
				if (Player_Land_Meshes [1].GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Idle")) {
					Player_Meshes [1].SetActive (true);
					Player_Land.SetActive (false);
				}
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 3) {
				if (Player_Land_Meshes [2].GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Idle")) {
					Player_Meshes [2].SetActive (true);
					Player_Land.SetActive (false);
				}
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 4) {
				if (Player_Land_Meshes [3].GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Idle")) {
					Player_Meshes [3].SetActive (true);
					Player_Land.SetActive (false);
				}
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 5) {
				if (Player_Land_Meshes [4].GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Idle")) {
					Player_Meshes [4].SetActive (true);
					Player_Land.SetActive (false);
				}
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 6) {
				if (Player_Land_Meshes [5].GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Idle")) {
					Player_Meshes [5].SetActive (true);
					Player_Land.SetActive (false);
				}
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 7) {
				if (Player_Land_Meshes [6].GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Idle")) {
					Player_Meshes [6].SetActive (true);
					Player_Land.SetActive (false);
				}
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 8) {
				if (Player_Land_Meshes [7].GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Idle")) {
					Player_Meshes [7].SetActive (true);
					Player_Land.SetActive (false);
				}
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 9) {
				if (Player_Land_Meshes [8].GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Idle")) {
					Player_Meshes [8].SetActive (true);
					Player_Land.SetActive (false);
				}
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 10) {
				if (Player_Land_Meshes [9].GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Idle")) {
					Player_Meshes [9].SetActive (true);
					Player_Land.SetActive (false);
				}
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 11) {
				if (Player_Land_Meshes [10].GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Idle")) {
					Player_Meshes [10].SetActive (true);
					Player_Land.SetActive (false);
				}
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 12) {
				if (Player_Land_Meshes [11].GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Idle")) {
					Player_Meshes [11].SetActive (true);
					Player_Land.SetActive (false);
				}
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 13) {
				if (Player_Land_Meshes [12].GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Idle")) {
					Player_Meshes [12].SetActive (true);
					Player_Land.SetActive (false);
				}
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 14) {
				if (Player_Land_Meshes [13].GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Idle")) {
					Player_Meshes [13].SetActive (true);
					Player_Land.SetActive (false);
				}
			} else if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 15) {
				if (Player_Land_Meshes [14].GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Idle")) {
					Player_Meshes [14].SetActive (true);
					Player_Land.SetActive (false);
				}
			}
		} 
		else if(AllowSpeed && AllowSpeed2 && AllowSpeed3 && AllowSpeed4)
		{
			// "Attacking" is read from this object's own Animator, which slows all three
			// directions from 5 to 2 during attacks.
			if (!GetComponent<Animator>().GetBool("Attacking")) 
			{
				GetComponent<PlayerController> ().movement.forwardSpeed = 5;
				GetComponent<PlayerController> ().movement.sideSpeed = 5;
				GetComponent<PlayerController> ().movement.backSpeed = 5;
			} 
			else 
			{
				GetComponent<PlayerController> ().movement.forwardSpeed = 2;
				GetComponent<PlayerController> ().movement.sideSpeed = 2;
				GetComponent<PlayerController> ().movement.backSpeed = 2;
			}
		}
		// Every step, exactly the selected landing mesh is kept active and the other fourteen are
		// turned off, so Player_Land always shows the current character. A value outside 1 to 15
		// turns all of them off.
		if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 1) {
			Player_Land_Meshes [0].SetActive (true);
		} else {
			Player_Land_Meshes [0].SetActive (false);
		}
		if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 2) {
			Player_Land_Meshes [1].SetActive (true);
		} else {
			Player_Land_Meshes [1].SetActive (false);
		}
		if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 3) {
			Player_Land_Meshes [2].SetActive (true);
		} else {
			Player_Land_Meshes [2].SetActive (false);
		}
		if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 4) {
			Player_Land_Meshes [3].SetActive (true);
		} else {
			Player_Land_Meshes [3].SetActive (false);
		}
		if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 5) {
			Player_Land_Meshes [4].SetActive (true);
		} else {
			Player_Land_Meshes [4].SetActive (false);
		}
		if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 6) {
			Player_Land_Meshes [5].SetActive (true);
		} else {
			Player_Land_Meshes [5].SetActive (false);
		}
		if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 7) {
			Player_Land_Meshes [6].SetActive (true);
		} else {
			Player_Land_Meshes [6].SetActive (false);
		}
		if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 8) {
			Player_Land_Meshes [7].SetActive (true);
		} else {
			Player_Land_Meshes [7].SetActive (false);
		}
		if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 9) {
			Player_Land_Meshes [8].SetActive (true);
		} else {
			Player_Land_Meshes [8].SetActive (false);
		}
		if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 10) {
			Player_Land_Meshes [9].SetActive (true);
		} else {
			Player_Land_Meshes [9].SetActive (false);
		}
		if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 11) {
			Player_Land_Meshes [10].SetActive (true);
		} else {
			Player_Land_Meshes [10].SetActive (false);
		}
		if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 12) {
			Player_Land_Meshes [11].SetActive (true);
		} else {
			Player_Land_Meshes [11].SetActive (false);
		}
		if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 13) {
			Player_Land_Meshes [12].SetActive (true);
		} else {
			Player_Land_Meshes [12].SetActive (false);
		}
		if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 14) {
			Player_Land_Meshes [13].SetActive (true);
		} else {
			Player_Land_Meshes [13].SetActive (false);
		}
		if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 15) {
			Player_Land_Meshes [14].SetActive (true);
		} else {
			Player_Land_Meshes [14].SetActive (false);
		}
		}
		else
		{
			// Until an active object with this name exists, the rest of the step is skipped,
			// including the landing and speed logic.
			Game_Data_Save = GameObject.Find("Game_Data_Save");
		}
	}
	/// <summary>
	/// WaitForSeconds uses scaled time, so the one-second wait does not advance while
	/// Time.timeScale is 0. Nothing here resets Allow_Land to false; the touchdown branch above
	/// does that.
	/// </summary>
	IEnumerator Land_Time()
	{
		yield return new WaitForSeconds (1);
		Allow_Land = true;
	}
}
