/*
 * Each frame, shows Misc_Music when the GameData on the object named "Game_Data_Save" has
 * Music_Enabled equal to 1, and hides it for any other value.
 */
using UnityEngine;

public class MusicManagement : MonoBehaviour
{
	/// <summary>
	/// Set_On and Set_Off record the last state applied, so SetActive runs only when Music_Enabled
	/// changes.
	/// </summary>
	public bool Set_On = false;
	public bool Set_Off = false;

	public GameObject Misc_Music;
	public GameObject Game_Data_Save;

	void Start ()
	{

	}

	void Update ()
	{
		if (Game_Data_Save != null)
		{
			if (Game_Data_Save.GetComponent<GameData> ().Music_Enabled == 1)
			{
				if (Set_On == false)
				{
					Misc_Music.SetActive (true);
					Set_On = true;
				}

				Set_Off = false;
			}

			else
			{
				if (Set_Off == false)
				{
					Misc_Music.SetActive (false);
					Set_Off = true;
				}

				Set_On = false;
			}
		}

		else
		{
			// Until a match is found, the search repeats every frame and the music is neither
			// shown nor hidden.
			Game_Data_Save = GameObject.Find ("Game_Data_Save");
		}
	}
}
