/*
 * Keeps the player's Animator avatar and visible model in step with GameData.Current_Playable,
 * which is expected to be 1 to 15. Each frame, every model whose number is not selected is
 * deactivated. The avatar is set for the selected number, and that model is enabled only while
 * PlayerLand's landing object is inactive. Until the save object is found, each frame retries
 * GameObject.Find instead of doing the swap.
 */
using UnityEngine;

public class PlayableManager : MonoBehaviour 
{
	/// <summary>
	/// Recomputed every frame as the inverse of Player_Land being active, so a value set from
	/// elsewhere lasts only until the next Update.
	/// </summary>
	public bool Allow_Player_Activation = true;
	public GameObject Player_Controller;
	/// <summary>
	/// Both arrays are indexed by Current_Playable minus one. Playable_Models needs 15 entries
	/// because its indices 0 to 14 are written each frame. Playable_Avatars only needs the entry
	/// for the selected number.
	/// </summary>
	public Avatar[] Playable_Avatars;
	public GameObject[] Playable_Models;
	/// <summary>
	/// If left empty, it is looked up by name at run time; see the else branch at the end of
	/// Update.
	/// </summary>
	public GameObject Game_Data_Save;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// While the landing object is showing, the selected model is not switched on. The frame
		// after landing ends, the check flips and the model is enabled again.
		if (Player_Controller.GetComponent<PlayerLand> ().Player_Land.activeSelf) 
		{
			Allow_Player_Activation = false;
		} 
		else 
		{
			Allow_Player_Activation = true;
		}
		if(Game_Data_Save != null)
		{
		// Example: with Current_Playable 3, the avatar becomes Playable_Avatars[2],
		// Playable_Models[2] is enabled if allowed, and the other fourteen models go inactive in
		// their else branches. A value outside 1 to 15 leaves the avatar unchanged and disables
		// all 15 models.
		if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 1) 
		{
			Player_Controller.GetComponent<Animator> ().avatar = Playable_Avatars [0];
				// When activation is not allowed, the selected model is left as it is rather than
				// turned off, so a model that is already active stays visible.
				if(Allow_Player_Activation)
				{
			Playable_Models [0].SetActive (true);
				}
		} 
		else 
		{
			Playable_Models [0].SetActive (false);
		}
			if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 2) 
			{
				Player_Controller.GetComponent<Animator> ().avatar = Playable_Avatars [1];
					if(Allow_Player_Activation)
					{
				Playable_Models [1].SetActive (true);
					}
			} 
			else 
			{
				Playable_Models [1].SetActive (false);
			}
			if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 3) 
			{
				Player_Controller.GetComponent<Animator> ().avatar = Playable_Avatars [2];
					if(Allow_Player_Activation)
					{
				Playable_Models [2].SetActive (true);
					}
			} 
			else 
			{
				Playable_Models [2].SetActive (false);
			}
			if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 4) 
			{
				Player_Controller.GetComponent<Animator> ().avatar = Playable_Avatars [3];
					if(Allow_Player_Activation)
					{
				Playable_Models [3].SetActive (true);
					}
			} 
			else 
			{
				Playable_Models [3].SetActive (false);
			}
			if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 5) 
			{
				Player_Controller.GetComponent<Animator> ().avatar = Playable_Avatars [4];
					if(Allow_Player_Activation)
					{
				Playable_Models [4].SetActive (true);
					}
			} 
			else 
			{
				Playable_Models [4].SetActive (false);
			}
			if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 6) 
			{
				Player_Controller.GetComponent<Animator> ().avatar = Playable_Avatars [5];
					if(Allow_Player_Activation)
					{
				Playable_Models [5].SetActive (true);
					}
			} 
			else 
			{
				Playable_Models [5].SetActive (false);
			}
			if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 7) 
			{
				Player_Controller.GetComponent<Animator> ().avatar = Playable_Avatars [6];
					if(Allow_Player_Activation)
					{
				Playable_Models [6].SetActive (true);
					}
			} 
			else 
			{
				Playable_Models [6].SetActive (false);
			}
			if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 8) 
			{
				Player_Controller.GetComponent<Animator> ().avatar = Playable_Avatars [7];
					if(Allow_Player_Activation)
					{
				Playable_Models [7].SetActive (true);
					}
			} 
			else 
			{
				Playable_Models [7].SetActive (false);
			}
			if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 9) 
			{
				Player_Controller.GetComponent<Animator> ().avatar = Playable_Avatars [8];
					if(Allow_Player_Activation)
					{
				Playable_Models [8].SetActive (true);
					}
			} 
			else 
			{
				Playable_Models [8].SetActive (false);
			}
			if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 10) 
			{
				Player_Controller.GetComponent<Animator> ().avatar = Playable_Avatars [9];
					if(Allow_Player_Activation)
					{
				Playable_Models [9].SetActive (true);
					}
			} 
			else 
			{
				Playable_Models [9].SetActive (false);
			}
			if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 11) 
			{
				Player_Controller.GetComponent<Animator> ().avatar = Playable_Avatars [10];
					if(Allow_Player_Activation)
					{
				Playable_Models [10].SetActive (true);
					}
			} 
			else 
			{
				Playable_Models [10].SetActive (false);
			}
			if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 12) 
			{
				Player_Controller.GetComponent<Animator> ().avatar = Playable_Avatars [11];
					if(Allow_Player_Activation)
					{
				Playable_Models [11].SetActive (true);
					}
			} 
			else 
			{
				Playable_Models [11].SetActive (false);
			}
			if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 13) 
			{
				Player_Controller.GetComponent<Animator> ().avatar = Playable_Avatars [12];
					if(Allow_Player_Activation)
					{
				Playable_Models [12].SetActive (true);
					}
			} 
			else 
			{
				Playable_Models [12].SetActive (false);
			}
			if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 14) 
			{
				Player_Controller.GetComponent<Animator> ().avatar = Playable_Avatars [13];
					if(Allow_Player_Activation)
					{
				Playable_Models [13].SetActive (true);
					}
			} 
			else 
			{
				Playable_Models [13].SetActive (false);
			}
			if (Game_Data_Save.GetComponent<GameData> ().Current_Playable == 15) 
			{
				Player_Controller.GetComponent<Animator> ().avatar = Playable_Avatars [14];
					if(Allow_Player_Activation)
					{
				Playable_Models [14].SetActive (true);
					}
			} 
			else 
			{
				Playable_Models [14].SetActive (false);
			}
		}
		else
		{
			// Find only returns an active object with that exact name and gives null otherwise, so
			// the lookup repeats every frame until such an object exists.
			Game_Data_Save = GameObject.Find("Game_Data_Save");
		}
	}
}
