/*
 * Shows one achievement card as earned or not earned, recomputed every frame from a shared
 * GameData component. Update first finds the save object by name if it has no reference yet. It
 * then reads the has_Achievement_N flag that matches Which_Achievement, tints the icon and name
 * with one of two colours, and rewrites the status label. Nothing is cached, so a flag change
 * shows on the next frame, and the card never writes back to GameData.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every field is set in the Inspector except Game_Data_Save, which Update fills in by name if it
/// is left empty.
/// </summary>
public class AchievementCardActive : MonoBehaviour {

	public GameObject Game_Data_Save;

	/// <summary>
	/// Selects which flag drives this card. Only 1 through 13 are handled, and any other value
	/// leaves the icon, name and label as the Inspector set them.
	/// </summary>
	public int Which_Achievement;

	/// <summary>
	/// Only the colour changes between Active_Color and InActive_Color; the sprite itself stays the
	/// same.
	/// </summary>
	public Image Packet_Icon;

	public Text Display_Name;
	/// <summary>
	/// Only this label's text changes and its colour is never touched, unlike Display_Name.
	/// </summary>
	public Text Achieved_Label;

	/// <summary>
	/// Both colours are applied as they are, so their alpha also decides how faded an unearned card
	/// looks.
	/// </summary>
	public Color Active_Color;
	public Color InActive_Color;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Until the save object exists, a frame only searches for it, so the card can show its
		// Inspector values for a frame or more at startup.
		if(Game_Data_Save != null)
		{
			if(Which_Achievement == 1)
			{
				// A flag counts as earned only when it equals exactly 1. For example 0, or any
				// other number such as 2, falls into the not-earned branch.
				if(Game_Data_Save.GetComponent<GameData>().has_Achievement_1 == 1)
				{
					Packet_Icon.color = Active_Color;
					Display_Name.color = Active_Color;
					Achieved_Label.text = "Achieved";
				}
				else
				{
					Packet_Icon.color = InActive_Color;
					Display_Name.color = InActive_Color;
					Achieved_Label.text = "Not Achieved";
				}
			}

			// The blocks below repeat the same pattern for cards 2 to 13. At most one matches,
			// because Which_Achievement holds a single value, so adding a card means copying a
			// block with its own flag.
			if(Which_Achievement == 2)
			{
				if(Game_Data_Save.GetComponent<GameData>().has_Achievement_2 == 1)
				{
					Packet_Icon.color = Active_Color;
					Display_Name.color = Active_Color;
					Achieved_Label.text = "Achieved";
				}
				else
				{
					Packet_Icon.color = InActive_Color;
					Display_Name.color = InActive_Color;
					Achieved_Label.text = "Not Achieved";
				}
			}

			if(Which_Achievement == 3)
			{
				if(Game_Data_Save.GetComponent<GameData>().has_Achievement_3 == 1)
				{
					Packet_Icon.color = Active_Color;
					Display_Name.color = Active_Color;
					Achieved_Label.text = "Achieved";
				}
				else
				{
					Packet_Icon.color = InActive_Color;
					Display_Name.color = InActive_Color;
					Achieved_Label.text = "Not Achieved";
				}
			}

			if(Which_Achievement == 4)
			{
				if(Game_Data_Save.GetComponent<GameData>().has_Achievement_4 == 1)
				{
					Packet_Icon.color = Active_Color;
					Display_Name.color = Active_Color;
					Achieved_Label.text = "Achieved";
				}
				else
				{
					Packet_Icon.color = InActive_Color;
					Display_Name.color = InActive_Color;
					Achieved_Label.text = "Not Achieved";
				}
			}

			if(Which_Achievement == 5)
			{
				if(Game_Data_Save.GetComponent<GameData>().has_Achievement_5 == 1)
				{
					Packet_Icon.color = Active_Color;
					Display_Name.color = Active_Color;
					Achieved_Label.text = "Achieved";
				}
				else
				{
					Packet_Icon.color = InActive_Color;
					Display_Name.color = InActive_Color;
					Achieved_Label.text = "Not Achieved";
				}
			}

			if(Which_Achievement == 6)
			{
				if(Game_Data_Save.GetComponent<GameData>().has_Achievement_6 == 1)
				{
					Packet_Icon.color = Active_Color;
					Display_Name.color = Active_Color;
					Achieved_Label.text = "Achieved";
				}
				else
				{
					Packet_Icon.color = InActive_Color;
					Display_Name.color = InActive_Color;
					Achieved_Label.text = "Not Achieved";
				}
			}

			if(Which_Achievement == 7)
			{
				if(Game_Data_Save.GetComponent<GameData>().has_Achievement_7 == 1)
				{
					Packet_Icon.color = Active_Color;
					Display_Name.color = Active_Color;
					Achieved_Label.text = "Achieved";
				}
				else
				{
					Packet_Icon.color = InActive_Color;
					Display_Name.color = InActive_Color;
					Achieved_Label.text = "Not Achieved";
				}
			}

			if(Which_Achievement == 8)
			{
				if(Game_Data_Save.GetComponent<GameData>().has_Achievement_8 == 1)
				{
					Packet_Icon.color = Active_Color;
					Display_Name.color = Active_Color;
					Achieved_Label.text = "Achieved";
				}
				else
				{
					Packet_Icon.color = InActive_Color;
					Display_Name.color = InActive_Color;
					Achieved_Label.text = "Not Achieved";
				}
			}

			if(Which_Achievement == 9)
			{
				if(Game_Data_Save.GetComponent<GameData>().has_Achievement_9 == 1)
				{
					Packet_Icon.color = Active_Color;
					Display_Name.color = Active_Color;
					Achieved_Label.text = "Achieved";
				}
				else
				{
					Packet_Icon.color = InActive_Color;
					Display_Name.color = InActive_Color;
					Achieved_Label.text = "Not Achieved";
				}
			}

			if(Which_Achievement == 10)
			{
				if(Game_Data_Save.GetComponent<GameData>().has_Achievement_10 == 1)
				{
					Packet_Icon.color = Active_Color;
					Display_Name.color = Active_Color;
					Achieved_Label.text = "Achieved";
				}
				else
				{
					Packet_Icon.color = InActive_Color;
					Display_Name.color = InActive_Color;
					Achieved_Label.text = "Not Achieved";
				}
			}

			if(Which_Achievement == 11)
			{
				if(Game_Data_Save.GetComponent<GameData>().has_Achievement_11 == 1)
				{
					Packet_Icon.color = Active_Color;
					Display_Name.color = Active_Color;
					Achieved_Label.text = "Achieved";
				}
				else
				{
					Packet_Icon.color = InActive_Color;
					Display_Name.color = InActive_Color;
					Achieved_Label.text = "Not Achieved";
				}
			}

			if(Which_Achievement == 12)
			{
				if(Game_Data_Save.GetComponent<GameData>().has_Achievement_12 == 1)
				{
					Packet_Icon.color = Active_Color;
					Display_Name.color = Active_Color;
					Achieved_Label.text = "Achieved";
				}
				else
				{
					Packet_Icon.color = InActive_Color;
					Display_Name.color = InActive_Color;
					Achieved_Label.text = "Not Achieved";
				}
			}

			if(Which_Achievement == 13)
			{
				if(Game_Data_Save.GetComponent<GameData>().has_Achievement_13 == 1)
				{
					Packet_Icon.color = Active_Color;
					Display_Name.color = Active_Color;
					Achieved_Label.text = "Achieved";
				}
				else
				{
					Packet_Icon.color = InActive_Color;
					Display_Name.color = InActive_Color;
					Achieved_Label.text = "Not Achieved";
				}
			}
		}
		else
		{
			// GameObject.Find searches active objects by name and returns null when none matches;
			// the search then simply repeats on the next frame.
			Game_Data_Save = GameObject.Find("Game_Data_Save");
		}
	}
}
