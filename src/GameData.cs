using UnityEngine;

/// <summary>
/// The save object on Game_Data_Save. Every saved field is read back from PlayerPrefs under its own
/// name when it wakes; the buttons and missions write each change there themselves. Stored flags
/// use 1 for on or owned and 0 for off.
/// </summary>
public class GameData : MonoBehaviour
{
	[Header("Currency and Progress")]
	public int SpiderCoins;
	public float Respect;
	public int Which_Boss;
	/// <summary>
	/// One name per boss, 1 to 11, set on the object as scene data.
	/// </summary>
	public string[] Boss_Names;
	public string Current_Boss_Name;

	[Header("Worn Items")]
	public int Current_Skin;
	public int Current_Playable;

	[Header("Options")]
	public int Sensitivity;
	public int Graphics;
	public int Music_Enabled;
	public int Tutorial_Enabled;

	[Header("Subscribe Reward")]
	public int Subscribed;
	public int Subscribed_Used;

	[Header("Owned Skins")]
	public int Player_Skin_1_Owned;
	public int Player_Skin_2_Owned;
	public int Player_Skin_3_Owned;
	public int Player_Skin_4_Owned;
	public int Player_Skin_5_Owned;
	public int Player_Skin_6_Owned;
	public int Player_Skin_7_Owned;
	public int Player_Skin_8_Owned;
	public int Player_Skin_9_Owned;

	[Header("Owned Playables")]
	public int Playable_1_Owned;
	public int Playable_2_Owned;
	public int Playable_3_Owned;
	public int Playable_4_Owned;
	public int Playable_5_Owned;
	public int Playable_6_Owned;
	public int Playable_7_Owned;
	public int Playable_8_Owned;
	public int Playable_9_Owned;
	public int Playable_10_Owned;
	public int Playable_11_Owned;
	public int Playable_12_Owned;
	public int Playable_13_Owned;
	public int Playable_14_Owned;
	public int Playable_15_Owned;

	[Header("Super Powers")]
	public int Super_Power_1_Owned;
	public int Super_Power_2_Owned;
	public int Super_Power_3_Owned;
	public int Super_Power_4_Owned;
	public int Super_Power_5_Owned;
	public int Super_Power_2_Disabled;
	public int Super_Power_3_Disabled;
	public int Super_Power_4_Disabled;
	public int Super_Power_5_Disabled;

	[Header("Achievements")]
	public int has_Achievement_1;
	public int has_Achievement_2;
	public int has_Achievement_3;
	public int has_Achievement_4;
	public int has_Achievement_5;
	public int has_Achievement_6;
	public int has_Achievement_7;
	public int has_Achievement_8;
	public int has_Achievement_9;
	public int has_Achievement_10;
	public int has_Achievement_11;
	public int has_Achievement_12;
	public int has_Achievement_13;

	// Runtime only, never saved.
	[Header("Runtime Variables")]
	public bool Fighting_Boss;
	public bool Mission_Finished;
	public GameObject Current_Mission;
	public GameObject Mission_Activator;
	public GameObject Enemy_Attacker;

	void Awake ()
	{
		SpiderCoins = PlayerPrefs.GetInt ("SpiderCoins");
		Respect = PlayerPrefs.GetFloat ("Respect");
		// A fresh profile wears skin 1 and playable 1, since 0 shows no model at all.
		Current_Skin = PlayerPrefs.GetInt ("Current_Skin", 1);
		Current_Playable = PlayerPrefs.GetInt ("Current_Playable", 1);
		Sensitivity = PlayerPrefs.GetInt ("Sensitivity");
		Graphics = PlayerPrefs.GetInt ("Graphics");
		// Music and the tutorial start on; 0 means muted and no tutorial.
		Music_Enabled = PlayerPrefs.GetInt ("Music_Enabled", 1);
		Tutorial_Enabled = PlayerPrefs.GetInt ("Tutorial_Enabled", 1);
		Subscribed = PlayerPrefs.GetInt ("Subscribed");
		Subscribed_Used = PlayerPrefs.GetInt ("Subscribed_Used");

		Player_Skin_1_Owned = PlayerPrefs.GetInt ("Player_Skin_1_Owned");
		Player_Skin_2_Owned = PlayerPrefs.GetInt ("Player_Skin_2_Owned");
		Player_Skin_3_Owned = PlayerPrefs.GetInt ("Player_Skin_3_Owned");
		Player_Skin_4_Owned = PlayerPrefs.GetInt ("Player_Skin_4_Owned");
		Player_Skin_5_Owned = PlayerPrefs.GetInt ("Player_Skin_5_Owned");
		Player_Skin_6_Owned = PlayerPrefs.GetInt ("Player_Skin_6_Owned");
		Player_Skin_7_Owned = PlayerPrefs.GetInt ("Player_Skin_7_Owned");
		Player_Skin_8_Owned = PlayerPrefs.GetInt ("Player_Skin_8_Owned");
		Player_Skin_9_Owned = PlayerPrefs.GetInt ("Player_Skin_9_Owned");

		Playable_1_Owned = PlayerPrefs.GetInt ("Playable_1_Owned");
		Playable_2_Owned = PlayerPrefs.GetInt ("Playable_2_Owned");
		Playable_3_Owned = PlayerPrefs.GetInt ("Playable_3_Owned");
		Playable_4_Owned = PlayerPrefs.GetInt ("Playable_4_Owned");
		Playable_5_Owned = PlayerPrefs.GetInt ("Playable_5_Owned");
		Playable_6_Owned = PlayerPrefs.GetInt ("Playable_6_Owned");
		Playable_7_Owned = PlayerPrefs.GetInt ("Playable_7_Owned");
		Playable_8_Owned = PlayerPrefs.GetInt ("Playable_8_Owned");
		Playable_9_Owned = PlayerPrefs.GetInt ("Playable_9_Owned");
		Playable_10_Owned = PlayerPrefs.GetInt ("Playable_10_Owned");
		Playable_11_Owned = PlayerPrefs.GetInt ("Playable_11_Owned");
		Playable_12_Owned = PlayerPrefs.GetInt ("Playable_12_Owned");
		Playable_13_Owned = PlayerPrefs.GetInt ("Playable_13_Owned");
		Playable_14_Owned = PlayerPrefs.GetInt ("Playable_14_Owned");
		Playable_15_Owned = PlayerPrefs.GetInt ("Playable_15_Owned");

		Super_Power_1_Owned = PlayerPrefs.GetInt ("Super_Power_1_Owned");
		Super_Power_2_Owned = PlayerPrefs.GetInt ("Super_Power_2_Owned");
		Super_Power_3_Owned = PlayerPrefs.GetInt ("Super_Power_3_Owned");
		Super_Power_4_Owned = PlayerPrefs.GetInt ("Super_Power_4_Owned");
		Super_Power_5_Owned = PlayerPrefs.GetInt ("Super_Power_5_Owned");
		Super_Power_2_Disabled = PlayerPrefs.GetInt ("Super_Power_2_Disabled");
		Super_Power_3_Disabled = PlayerPrefs.GetInt ("Super_Power_3_Disabled");
		Super_Power_4_Disabled = PlayerPrefs.GetInt ("Super_Power_4_Disabled");
		Super_Power_5_Disabled = PlayerPrefs.GetInt ("Super_Power_5_Disabled");

		has_Achievement_1 = PlayerPrefs.GetInt ("has_Achievement_1");
		has_Achievement_2 = PlayerPrefs.GetInt ("has_Achievement_2");
		has_Achievement_3 = PlayerPrefs.GetInt ("has_Achievement_3");
		has_Achievement_4 = PlayerPrefs.GetInt ("has_Achievement_4");
		has_Achievement_5 = PlayerPrefs.GetInt ("has_Achievement_5");
		has_Achievement_6 = PlayerPrefs.GetInt ("has_Achievement_6");
		has_Achievement_7 = PlayerPrefs.GetInt ("has_Achievement_7");
		has_Achievement_8 = PlayerPrefs.GetInt ("has_Achievement_8");
		has_Achievement_9 = PlayerPrefs.GetInt ("has_Achievement_9");
		has_Achievement_10 = PlayerPrefs.GetInt ("has_Achievement_10");
		has_Achievement_11 = PlayerPrefs.GetInt ("has_Achievement_11");
		has_Achievement_12 = PlayerPrefs.GetInt ("has_Achievement_12");
		has_Achievement_13 = PlayerPrefs.GetInt ("has_Achievement_13");

		// Restores the level GraphicsOption saved on the last launch.
		QualitySettings.SetQualityLevel (Graphics);
		Keep_Within_Limits ();
	}

	void Update ()
	{
		Keep_Within_Limits ();

		// MissionActivation raises Mission_Finished for 0.5 s after each finish; letting go of the
		// finished mission here is what lets another zone show again.
		if (Mission_Finished)
		{
			Current_Mission = null;
		}
	}

	void Keep_Within_Limits ()
	{
		// A mission adds 9 to 14, and the boss flow starts only at exactly 100.
		Respect = Mathf.Clamp (Respect, 0, 100);

		// MissionSystem spawns Boss_Missions[Which_Boss - 1], so 0 would spawn nothing.
		if (Which_Boss == 0)
		{
			Which_Boss = Random.Range (1, 12);
		}
		Current_Boss_Name = Boss_Names[Which_Boss - 1];
	}
}
