/*
 * Drives a menu, settings and shop interface from one reusable button component: each instance is
 * set up in the Inspector with flags and index fields, and its public methods are wired to UI
 * button clicks. Update handles the Escape key and keeps checkbox icons in step with saved
 * settings. Nearly every action first plays a sound found by object name, then reads or writes
 * fields on the GameData component of Game_Data_Save, copying each changed value into PlayerPrefs
 * under a key spelled like the field. Navigation activates Next_Canvas and deactivates
 * This_Canvas, and pause state lives in Time.timeScale.
 */
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
 
/// <summary>
/// One component type serves many kinds of button, so which fields must be assigned depends on the
/// method a button calls and on the flags set; fields outside that path are not read by it.
/// </summary>
public class UIButton : MonoBehaviour {

	//Variables for Menu Switch
	[Header("Menu Switch Variables")]
	public GameObject This_Canvas;		//This Canvas
	/// <summary>
	/// Canvas shown by most navigation methods. Dialog_Switch also needs a RandomDialog component
	/// on it.
	/// </summary>
	public GameObject Next_Canvas;		//Next Canvas

	//Variables for Back Button Behaviour
	[Header("Back Button Variables")]
	public bool isBackButton;					//is Back Button?
	/// <summary>
	/// Read only together with isBackButton. When set, Escape goes back only while the
	/// CanvasTracker on Buying_Super_Powers reports Canvas_On as false.
	/// </summary>
	public bool isSuperPowersCanvas;			//is it the Super Powers Canvas?
	/// <summary>
	/// Must carry a CanvasTracker when isSuperPowersCanvas and isBackButton are set, because Update
	/// queries it every frame.
	/// </summary>
	public GameObject Buying_Super_Powers;		//Buying Super Powers

	//Variables for Character Camera Behaviour
	[Header("Character Camera Variables")]
	public bool Disable_Character_Camera;		//Disable the Character Camera
	/// <summary>
	/// Must carry a CharacterCamera when Disable_Character_Camera is set, because MenuSwitch clears
	/// its Presenting flag.
	/// </summary>
	public GameObject Character_Camera;			//character Camera

	//Variables for Game Data Behaviour
	[Header("Game Data Variables")]
	public bool Using_Game_Data;				//Using Game Data
	/// <summary>
	/// Holder of the GameData component that almost every method reads and writes. With
	/// Using_Game_Data set and no reference assigned, Update looks it up by name.
	/// </summary>
	public GameObject Game_Data_Save;			//Game Data
	/// <summary>
	/// Coin cost checked and deducted by SpiderCoinsBuy. It is compared with &gt;=, so a price of 0
	/// always passes.
	/// </summary>
	public int SpiderCoins_Price;				//Price in SpiderCoins
	/// <summary>
	/// Read only by GetItemFree. While false, and Dont_Use_Subscribed is also false, claiming an
	/// item records Subscribed_Used.
	/// </summary>
	public bool Originally_Free;				//Originally Free

	//Variables for Buy Back Button Behaviour
	[Header("Buy Back Button Variables")]
	public bool isBuyingCanvas;					//is Buying Canvas?
	/// <summary>
	/// Shown by SpiderCoinsBuy when the balance is too low. It is hidden again by MenuSwitch, or by
	/// Escape, when isBuyingCanvas is set.
	/// </summary>
	public GameObject SpiderCoins_Error;		//SpiderCoins Error

	//Variables for Super Powers
	[Header("Super Power Variables")]
	public bool isSuperPowers;					//is Super Powers?
	/// <summary>
	/// Ownership methods accept 1 to 5. Enable, disable and real-money purchase act only on 2 to 5,
	/// and any other value just plays the sound.
	/// </summary>
	public int Which_Super_Power;				//Which Super Power?

	//Variables for Skins
	[Header("Skin Variables")]
	public bool isPlayerSkins;					//is Player Skin?
	/// <summary>
	/// Ownership and WearItem accept 1 to 9. RealMoneyBuy acts only on 2 to 9.
	/// </summary>
	public int Which_Skin;						//Which Skin?
	
	//Variables for Playables
	[Header("Playables Variables")]
	public bool isPlayables;					//is Playable?
	/// <summary>
	/// Ownership and WearItem accept 1 to 15. RealMoneyBuy acts only on 2 to 15.
	/// </summary>
	public int Which_Playable;					//Which Playable?

	//Variables for Options
	[Header("Options Variables")]
	public int Which_Sensitivity_Option;		//Which Sensitivity Option?
	/// <summary>
	/// 0, 1 or 2, used both as the stored value and as the quality level index.
	/// </summary>
	public int Which_Graphics_Option;			//Which Graphics Option?

	//Variables for Offers
	[Header("Offer Variables")]
	public int Which_Buy_All;					//Which Buy All?
	/// <summary>
	/// 1 to 4 each start a different coin offer in CurrencyAdd. Other values start none.
	/// </summary>
	public int Which_Currency_Offer;			//Which Currency Offer

	//Miscellaneous Variables
	[Header("Misc Variables")]
	public bool isContinueButton;				//is Continue Button?
	/// <summary>
	/// Must carry an AbilityDisplay, whose Using_Dialog flag Final_Dialog_Switch clears.
	/// </summary>
	public GameObject InGame_Canvas;			//In Game Canvas
	/// <summary>
	/// With isCheckbox set, Update shows or hides Check_Icon every frame from the setting chosen by
	/// Which_Checkbox.
	/// </summary>
	public bool isCheckbox;						//is Checkbox?
	/// <summary>
	/// 0 follows Music_Enabled and 1 follows Tutorial_Enabled. Any other value leaves Check_Icon
	/// untouched.
	/// </summary>
	public int Which_Checkbox;					//Which Checkbox?
	public GameObject Check_Icon;				//Check Icon
	/// <summary>
	/// Read only by GetItemFree. When set, it keeps that method from recording Subscribed_Used.
	/// </summary>
	public bool Dont_Use_Subscribed;			//Dont Use Subscribed

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		//Find Game Data
		if(Using_Game_Data && Game_Data_Save == null)
		{
			// GameObject.Find only returns active objects and this runs every frame, so the lookup
			// repeats until an active object named Game_Data_Save exists.
			Game_Data_Save = GameObject.Find("Game_Data_Save");
		}

		// Escape on a continue button behaves like Continue without the sound. It sets timeScale
		// back to 1, undoing the freeze from Pause.
		if(isContinueButton && Input.GetKeyDown("escape"))
		{
			Next_Canvas.SetActive(true);
			This_Canvas.SetActive(false);
			Time.timeScale = 1;
		}

		// Back buttons react to Escape on their own, so the key works without a click. Each back
		// button on screen acts on the same key press.
		if(isBackButton)
		{
			// A plain back button always goes back on Escape. One on the super powers canvas goes
			// back only while its buying overlay is off, so Escape does not leave the page from
			// under that overlay.
			if(!isSuperPowersCanvas)
			{
				if(Input.GetKeyDown("escape")) 
				{
					// Next canvas first, then this one, the same order MenuSwitch uses.
					Next_Canvas.SetActive(true);
					This_Canvas.SetActive(false);
					if(isBuyingCanvas)
					{
						// Hides the coin error so it is not still showing the next time this
						// buying canvas opens.
						SpiderCoins_Error.SetActive(false);
					}
				}
			}
			else if(!Buying_Super_Powers.GetComponent<CanvasTracker>().Canvas_On)
			{
				if(Input.GetKeyDown("escape")) 
				{
					// Same swap as the plain branch, but no coin error is reset here.
					Next_Canvas.SetActive(true);
					This_Canvas.SetActive(false);
				}
			}
		}

		//Checkbox Stuff
		if(isCheckbox)
		{
			//Music Checker
			if(Which_Checkbox == 0)
			{
				// 1 shows the tick, and any other value, including 0, hides it. Because this is
				// rechecked every frame, a toggle by Music_Check appears on the next frame.
				if(Game_Data_Save.GetComponent<GameData>().Music_Enabled == 1)
				{
					Check_Icon.SetActive(true);
				}
				else
				{
					Check_Icon.SetActive(false);
				}
			}
			//Tutorial Checker
			else if(Which_Checkbox == 1)
			{
				// Same rule for the tutorial flag. Tutorial_Check and End_Tutorial changes appear
				// here on the next frame.
				if(Game_Data_Save.GetComponent<GameData>().Tutorial_Enabled == 1)
				{
					Check_Icon.SetActive(true);
				}
				else
				{
					Check_Icon.SetActive(false);
				}
			}
		}
	}

	//Super Powers
	public void Enable_Super_Power()
	{
		// The sound object is found by name on every call, so a Select_Sound object with an
		// AudioSource must be active in the scene. Only powers 2 to 5 have a disabled flag here,
		// and writing 0 marks the power as enabled.
		GameObject.Find("Select_Sound").GetComponent<AudioSource>().Play();

		if(Which_Super_Power == 2)
		{
			Game_Data_Save.GetComponent<GameData>().Super_Power_2_Disabled = 0;
			// Saved straight after the in-memory write, so the stored value always equals the
			// GameData field.
			PlayerPrefs.SetInt("Super_Power_2_Disabled",Game_Data_Save.GetComponent<GameData>().Super_Power_2_Disabled);
		}
		else if(Which_Super_Power == 3)
		{
			Game_Data_Save.GetComponent<GameData>().Super_Power_3_Disabled = 0;
			PlayerPrefs.SetInt("Super_Power_3_Disabled",Game_Data_Save.GetComponent<GameData>().Super_Power_3_Disabled);
		}
		else if(Which_Super_Power == 4)
		{
			Game_Data_Save.GetComponent<GameData>().Super_Power_4_Disabled = 0;
			PlayerPrefs.SetInt("Super_Power_4_Disabled",Game_Data_Save.GetComponent<GameData>().Super_Power_4_Disabled);
		}
		else if(Which_Super_Power == 5)
		{
			Game_Data_Save.GetComponent<GameData>().Super_Power_5_Disabled = 0;
			PlayerPrefs.SetInt("Super_Power_5_Disabled",Game_Data_Save.GetComponent<GameData>().Super_Power_5_Disabled);
		}
	}

	/// <summary>
	/// Mirror of Enable_Super_Power that writes 1 to mark the chosen power as disabled. Power 1 and
	/// out-of-range values only play the sound.
	/// </summary>
	public void Disable_Super_Power()
	{
		GameObject.Find("Select_Sound").GetComponent<AudioSource>().Play();
		
		if(Which_Super_Power == 2)
		{
			Game_Data_Save.GetComponent<GameData>().Super_Power_2_Disabled = 1;
			PlayerPrefs.SetInt("Super_Power_2_Disabled",Game_Data_Save.GetComponent<GameData>().Super_Power_2_Disabled);
		}
		else if(Which_Super_Power == 3)
		{
			Game_Data_Save.GetComponent<GameData>().Super_Power_3_Disabled = 1;
			PlayerPrefs.SetInt("Super_Power_3_Disabled",Game_Data_Save.GetComponent<GameData>().Super_Power_3_Disabled);
		}
		else if(Which_Super_Power == 4)
		{
			Game_Data_Save.GetComponent<GameData>().Super_Power_4_Disabled = 1;
			PlayerPrefs.SetInt("Super_Power_4_Disabled",Game_Data_Save.GetComponent<GameData>().Super_Power_4_Disabled);
		}
		else if(Which_Super_Power == 5)
		{
			Game_Data_Save.GetComponent<GameData>().Super_Power_5_Disabled = 1;
			PlayerPrefs.SetInt("Super_Power_5_Disabled",Game_Data_Save.GetComponent<GameData>().Super_Power_5_Disabled);
		}
	}

	//End Tutorial Function
	public void End_Tutorial()
	{
		// One-way switch. It writes 0 and saves it, and unlike Tutorial_Check it never turns the
		// tutorial back on.
		GameObject.Find("Select_Sound").GetComponent<AudioSource>().Play();
		Game_Data_Save.GetComponent<GameData>().Tutorial_Enabled = 0;
		PlayerPrefs.SetInt("Tutorial_Enabled",Game_Data_Save.GetComponent<GameData>().Tutorial_Enabled);
	}

	//Tutorial Check
	public void Tutorial_Check()
	{
		// Toggle. 1 becomes 0, and any other stored value, including 0, becomes 1.
		GameObject.Find("Select_Sound").GetComponent<AudioSource>().Play();
		if(Game_Data_Save.GetComponent<GameData>().Tutorial_Enabled == 1)
		{
			Game_Data_Save.GetComponent<GameData>().Tutorial_Enabled = 0;
		}
		else
		{
			Game_Data_Save.GetComponent<GameData>().Tutorial_Enabled = 1;
		}
		// Saved after either branch, so the stored key matches the new value.
		PlayerPrefs.SetInt("Tutorial_Enabled",Game_Data_Save.GetComponent<GameData>().Tutorial_Enabled);

	}

	//Music Check
	public void Music_Check()
	{
		// Same toggle rule as Tutorial_Check, applied to Music_Enabled. This method only stores
		// the flag, and the checkbox icon follows it through Update.
		GameObject.Find("Select_Sound").GetComponent<AudioSource>().Play();
		if(Game_Data_Save.GetComponent<GameData>().Music_Enabled == 1)
		{
			Game_Data_Save.GetComponent<GameData>().Music_Enabled = 0;
		}
		else
		{
			Game_Data_Save.GetComponent<GameData>().Music_Enabled = 1;
		}
		PlayerPrefs.SetInt("Music_Enabled",Game_Data_Save.GetComponent<GameData>().Music_Enabled);
	}

	//Final Dialog Switch
	public void Final_Dialog_Switch()
	{
		// Marks the boss fight in GameData before closing the dialog. This flag is not written to
		// PlayerPrefs, and unlike Dialog_Switch no next canvas is opened.
		Game_Data_Save.GetComponent<GameData>().Fighting_Boss = true;
		GameObject.Find("Select_Sound").GetComponent<AudioSource>().Play();		//Play Sound Effect
		//Set Next Dialog
		InGame_Canvas.GetComponent<AbilityDisplay>().Using_Dialog = false;
		// Turned off last, after the flag changes.
		This_Canvas.SetActive(false);		//Turn off This Canvas
	}

	//Dialog Switch
	public void Dialog_Switch()
	{
		// Moves to the next dialog canvas and assigns it a random dialog index.
		GameObject.Find("Select_Sound").GetComponent<AudioSource>().Play();		//Play Sound Effect
		//Set Next Dialog
		Next_Canvas.SetActive(true);
		// The integer form of Random.Range excludes its upper bound, so Which_Dialog gets 0, 1, 2
		// or 3.
		Next_Canvas.GetComponent<RandomDialog>().Which_Dialog = Random.Range(0,4);
		This_Canvas.SetActive(false);		//Turn off This Canvas
	}

	//Restart (in Game)
	public void Restart()
	{
		GameObject.Find("Select_Sound").GetComponent<AudioSource>().Play();		//Play Sound Effect
		// Shown just before the reload, presumably as a loading screen while the scene changes.
		Next_Canvas.SetActive(true);
		// timeScale is global and survives LoadScene, so a restart from the pause menu would
		// otherwise begin frozen.
		Time.timeScale = 1;		//Unfreeze Game
		SceneManager.LoadScene("Game");		//Load Level
	}

	//Play Game
	public void PlayGame()
	{
		// Skin 1, power 1 and playable 1 must all be owned (value 1) before the game scene is
		// loaded.
		GameObject.Find("Select_Sound").GetComponent<AudioSource>().Play();		//Play Sound Effect

		//If you have all For the Main 3
		if(Game_Data_Save.GetComponent<GameData>().Player_Skin_1_Owned == 1 && Game_Data_Save.GetComponent<GameData>().Super_Power_1_Owned == 1 && Game_Data_Save.GetComponent<GameData>().Playable_1_Owned == 1)
		{
			// All three starter items are owned, so the game scene loads directly.
			Next_Canvas.SetActive(true);
			SceneManager.LoadScene("Game");		//Start Playing
		}
		else
		{
			// At least one starter item is missing. This flags the tutorial on the PlayTutorial
			// component of the object named Play_Tutorial_Object and turns This_Canvas on rather
			// than off.
			GameObject.Find("Play_Tutorial_Object").GetComponent<PlayTutorial>().Play_Tutorial_Started = true;
			This_Canvas.SetActive(true);
		}
	}

	//Buy All IAP
	public void BuyAll()
	{
		// Only starts a store purchase through the IAPManager singleton. Nothing here changes
		// GameData, and a value outside 1 to 4 just plays the buy sound.
		GameObject.Find("Buy_Sound").GetComponent<AudioSource>().Play();		//Play Sound Effect
		// Separate ifs work like an else-if chain because an index can equal at most one value.
		if(Which_Buy_All == 1)
		{
			IAPManager.Instance.Buy_Buy_All_Skins();
		}
		if(Which_Buy_All == 2)
		{
			IAPManager.Instance.Buy_Buy_All_Super_Powers();
		}
		if(Which_Buy_All == 3)
		{
			IAPManager.Instance.Buy_Buy_All_Playables();
		}
		if(Which_Buy_All == 4)
		{
			IAPManager.Instance.Buy_Buy_Everything();
		}
	}

	//SpiderCoins IAP
	public void CurrencyAdd()
	{
		// Coin packs are requested through IAPManager only. The balance is not changed in this
		// method.
		GameObject.Find("Buy_Sound").GetComponent<AudioSource>().Play();		//Play Sound Effect
		if(Which_Currency_Offer == 1)
		{
			IAPManager.Instance.Buy_Dropped_Quarters();
		}
		if(Which_Currency_Offer == 2)
		{
			IAPManager.Instance.Buy_Bag_of_Goodies();
		}
		if(Which_Currency_Offer == 3)
		{
			IAPManager.Instance.Buy_Leeroys_Blood_Money();
		}
		if(Which_Currency_Offer == 4)
		{
			IAPManager.Instance.Buy_Trumps_Pocket_Change();
		}
	}

	//Subscribe and Like
	public void Subscribe()
	{
		GameObject.Find("Select_Sound").GetComponent<AudioSource>().Play();		//Play Sound Effect
		// Both flags are set and saved when the button is clicked, before the external page opens,
		// whatever happens on that page.
		Game_Data_Save.GetComponent<GameData>().Subscribed = 1;
		PlayerPrefs.SetInt("Subscribed",Game_Data_Save.GetComponent<GameData>().Subscribed);

		Game_Data_Save.GetComponent<GameData>().has_Achievement_1 = 1;
		PlayerPrefs.SetInt("has_Achievement_1",Game_Data_Save.GetComponent<GameData>().has_Achievement_1);
		
		// Application.OpenURL hands the address to the system.
		Application.OpenURL("https://video.example/channel/example-channel?view_as=subscriber");
	}

	//Graphics Option
	public void GraphicsOption()
	{
		GameObject.Find("Select_Sound").GetComponent<AudioSource>().Play();		//Play Sound Effect
		// The option number is also passed to QualitySettings.SetQualityLevel, which indexes the
		// project's quality level list, so levels 0 to 2 must exist there. An out-of-range option
		// changes nothing, but the current Graphics value is still saved again.
		if(Which_Graphics_Option == 0)
		{
			Game_Data_Save.GetComponent<GameData>().Graphics = 0;
			QualitySettings.SetQualityLevel(0);
		}
		if(Which_Graphics_Option == 1)
		{
			Game_Data_Save.GetComponent<GameData>().Graphics = 1;
			QualitySettings.SetQualityLevel(1);
		}
		if(Which_Graphics_Option == 2)
		{
			Game_Data_Save.GetComponent<GameData>().Graphics = 2;
			QualitySettings.SetQualityLevel(2);
		}
		// Saved after every branch, including when no branch ran.
		PlayerPrefs.SetInt("Graphics",Game_Data_Save.GetComponent<GameData>().Graphics);
	}

	//Sensitivity Option
	public void SensitivityOption()
	{
		// Stores 0, 1 or 2 and saves it. Nothing in this method applies sensitivity to input; the
		// value only changes in GameData and PlayerPrefs.
		GameObject.Find("Select_Sound").GetComponent<AudioSource>().Play();		//Play Sound Effect
		if(Which_Sensitivity_Option == 0)
		{
			Game_Data_Save.GetComponent<GameData>().Sensitivity = 0;
		}
		if(Which_Sensitivity_Option == 1)
		{
			Game_Data_Save.GetComponent<GameData>().Sensitivity = 1;
		}
		if(Which_Sensitivity_Option == 2)
		{
			Game_Data_Save.GetComponent<GameData>().Sensitivity = 2;
		}
		PlayerPrefs.SetInt("Sensitivity",Game_Data_Save.GetComponent<GameData>().Sensitivity);
	}

	//Wear an Item
	public void WearItem()
	{
		// Equips by copying the index straight into the current-item field. For example,
		// Which_Skin 4 sets Current_Skin to 4. Ownership is not checked, and with both
		// isPlayerSkins and isPlayables set, both fields are written.
		GameObject.Find("Wear_Sound").GetComponent<AudioSource>().Play();		//Play Sound Effect
		if(isPlayerSkins)
		{
			if(Which_Skin == 1)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Skin = 1;
			}
			if(Which_Skin == 2)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Skin = 2;
			}
			if(Which_Skin == 3)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Skin = 3;
			}
			if(Which_Skin == 4)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Skin = 4;
			}
			if(Which_Skin == 5)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Skin = 5;
			}
			if(Which_Skin == 6)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Skin = 6;
			}
			if(Which_Skin == 7)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Skin = 7;
			}
			if(Which_Skin == 8)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Skin = 8;
			}
			if(Which_Skin == 9)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Skin = 9;
			}
			// Runs whenever isPlayerSkins is set, even if Which_Skin matched none of 1 to 9, so
			// the old value is saved again.
			PlayerPrefs.SetInt("Current_Skin",Game_Data_Save.GetComponent<GameData>().Current_Skin);
		}
		if(isPlayables)
		{
			if(Which_Playable == 1)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Playable = 1;
			}
			if(Which_Playable == 2)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Playable = 2;
			}
			if(Which_Playable == 3)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Playable = 3;
			}
			if(Which_Playable == 4)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Playable = 4;
			}
			if(Which_Playable == 5)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Playable = 5;
			}
			if(Which_Playable == 6)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Playable = 6;
			}
			if(Which_Playable == 7)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Playable = 7;
			}
			if(Which_Playable == 8)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Playable = 8;
			}
			if(Which_Playable == 9)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Playable = 9;
			}
			if(Which_Playable == 10)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Playable = 10;
			}
			if(Which_Playable == 11)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Playable = 11;
			}
			if(Which_Playable == 12)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Playable = 12;
			}
			if(Which_Playable == 13)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Playable = 13;
			}
			if(Which_Playable == 14)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Playable = 14;
			}
			if(Which_Playable == 15)
			{
				Game_Data_Save.GetComponent<GameData>().Current_Playable = 15;
			}
			// Same rule for playables: saved even when Which_Playable is outside 1 to 15.
			PlayerPrefs.SetInt("Current_Playable",Game_Data_Save.GetComponent<GameData>().Current_Playable);
		}
	}

	//Get a FREE Item
	public void GetItemFree()
	{
		// Grants ownership with no cost or check, one item per enabled category: skins 1 to 9,
		// powers 1 to 5, playables 1 to 15. Each grant writes 1 and saves it under the field's
		// name.
		GameObject.Find("Buy_Sound").GetComponent<AudioSource>().Play();		//Play Sound Effect
		if(isPlayerSkins)
		{
			if(Which_Skin == 1)
			{
				Game_Data_Save.GetComponent<GameData>().Player_Skin_1_Owned = 1;
				PlayerPrefs.SetInt("Player_Skin_1_Owned",Game_Data_Save.GetComponent<GameData>().Player_Skin_1_Owned);
			}
			if(Which_Skin == 2)
			{
				Game_Data_Save.GetComponent<GameData>().Player_Skin_2_Owned = 1;
				PlayerPrefs.SetInt("Player_Skin_2_Owned",Game_Data_Save.GetComponent<GameData>().Player_Skin_2_Owned);
			}
			if(Which_Skin == 3)
			{
				Game_Data_Save.GetComponent<GameData>().Player_Skin_3_Owned = 1;
				PlayerPrefs.SetInt("Player_Skin_3_Owned",Game_Data_Save.GetComponent<GameData>().Player_Skin_3_Owned);
			}
			if(Which_Skin == 4)
			{
				Game_Data_Save.GetComponent<GameData>().Player_Skin_4_Owned = 1;
				PlayerPrefs.SetInt("Player_Skin_4_Owned",Game_Data_Save.GetComponent<GameData>().Player_Skin_4_Owned);
			}
			if(Which_Skin == 5)
			{
				Game_Data_Save.GetComponent<GameData>().Player_Skin_5_Owned = 1;
				PlayerPrefs.SetInt("Player_Skin_5_Owned",Game_Data_Save.GetComponent<GameData>().Player_Skin_5_Owned);
			}
			if(Which_Skin == 6)
			{
				Game_Data_Save.GetComponent<GameData>().Player_Skin_6_Owned = 1;
				PlayerPrefs.SetInt("Player_Skin_6_Owned",Game_Data_Save.GetComponent<GameData>().Player_Skin_6_Owned);
			}
			if(Which_Skin == 7)
			{
				Game_Data_Save.GetComponent<GameData>().Player_Skin_7_Owned = 1;
				PlayerPrefs.SetInt("Player_Skin_7_Owned",Game_Data_Save.GetComponent<GameData>().Player_Skin_7_Owned);
			}
			if(Which_Skin == 8)
			{
				Game_Data_Save.GetComponent<GameData>().Player_Skin_8_Owned = 1;
				PlayerPrefs.SetInt("Player_Skin_8_Owned",Game_Data_Save.GetComponent<GameData>().Player_Skin_8_Owned);
			}
			if(Which_Skin == 9)
			{
				Game_Data_Save.GetComponent<GameData>().Player_Skin_9_Owned = 1;
				PlayerPrefs.SetInt("Player_Skin_9_Owned",Game_Data_Save.GetComponent<GameData>().Player_Skin_9_Owned);
			}
		}
		if(isSuperPowers)
		{
			if(Which_Super_Power == 1)
			{
				Game_Data_Save.GetComponent<GameData>().Super_Power_1_Owned = 1;
				PlayerPrefs.SetInt("Super_Power_1_Owned",Game_Data_Save.GetComponent<GameData>().Super_Power_1_Owned);
			}
			if(Which_Super_Power == 2)
			{
				Game_Data_Save.GetComponent<GameData>().Super_Power_2_Owned = 1;
				PlayerPrefs.SetInt("Super_Power_2_Owned",Game_Data_Save.GetComponent<GameData>().Super_Power_2_Owned);
			}
			if(Which_Super_Power == 3)
			{
				Game_Data_Save.GetComponent<GameData>().Super_Power_3_Owned = 1;
				PlayerPrefs.SetInt("Super_Power_3_Owned",Game_Data_Save.GetComponent<GameData>().Super_Power_3_Owned);
			}
			if(Which_Super_Power == 4)
			{
				Game_Data_Save.GetComponent<GameData>().Super_Power_4_Owned = 1;
				PlayerPrefs.SetInt("Super_Power_4_Owned",Game_Data_Save.GetComponent<GameData>().Super_Power_4_Owned);
			}
			if(Which_Super_Power == 5)
			{
				Game_Data_Save.GetComponent<GameData>().Super_Power_5_Owned = 1;
				PlayerPrefs.SetInt("Super_Power_5_Owned",Game_Data_Save.GetComponent<GameData>().Super_Power_5_Owned);
			}
		}
		if(isPlayables)
		{
			if(Which_Playable == 1)
			{
				Game_Data_Save.GetComponent<GameData>().Playable_1_Owned = 1;
				PlayerPrefs.SetInt("Playable_1_Owned",Game_Data_Save.GetComponent<GameData>().Playable_1_Owned);
			}
			if(Which_Playable == 2)
			{
				Game_Data_Save.GetComponent<GameData>().Playable_2_Owned = 1;
				PlayerPrefs.SetInt("Playable_2_Owned",Game_Data_Save.GetComponent<GameData>().Playable_2_Owned);
			}
			if(Which_Playable == 3)
			{
				Game_Data_Save.GetComponent<GameData>().Playable_3_Owned = 1;
				PlayerPrefs.SetInt("Playable_3_Owned",Game_Data_Save.GetComponent<GameData>().Playable_3_Owned);
			}
			if(Which_Playable == 4)
			{
				Game_Data_Save.GetComponent<GameData>().Playable_4_Owned = 1;
				PlayerPrefs.SetInt("Playable_4_Owned",Game_Data_Save.GetComponent<GameData>().Playable_4_Owned);
			}
			if(Which_Playable == 5)
			{
				Game_Data_Save.GetComponent<GameData>().Playable_5_Owned = 1;
				PlayerPrefs.SetInt("Playable_5_Owned",Game_Data_Save.GetComponent<GameData>().Playable_5_Owned);
			}
			if(Which_Playable == 6)
			{
				Game_Data_Save.GetComponent<GameData>().Playable_6_Owned = 1;
				PlayerPrefs.SetInt("Playable_6_Owned",Game_Data_Save.GetComponent<GameData>().Playable_6_Owned);
			}
			if(Which_Playable == 7)
			{
				Game_Data_Save.GetComponent<GameData>().Playable_7_Owned = 1;
				PlayerPrefs.SetInt("Playable_7_Owned",Game_Data_Save.GetComponent<GameData>().Playable_7_Owned);
			}
			if(Which_Playable == 8)
			{
				Game_Data_Save.GetComponent<GameData>().Playable_8_Owned = 1;
				PlayerPrefs.SetInt("Playable_8_Owned",Game_Data_Save.GetComponent<GameData>().Playable_8_Owned);
			}
			if(Which_Playable == 9)
			{
				Game_Data_Save.GetComponent<GameData>().Playable_9_Owned = 1;
				PlayerPrefs.SetInt("Playable_9_Owned",Game_Data_Save.GetComponent<GameData>().Playable_9_Owned);
			}
			if(Which_Playable == 10)
			{
				Game_Data_Save.GetComponent<GameData>().Playable_10_Owned = 1;
				PlayerPrefs.SetInt("Playable_10_Owned",Game_Data_Save.GetComponent<GameData>().Playable_10_Owned);
			}
			if(Which_Playable == 11)
			{
				Game_Data_Save.GetComponent<GameData>().Playable_11_Owned = 1;
				PlayerPrefs.SetInt("Playable_11_Owned",Game_Data_Save.GetComponent<GameData>().Playable_11_Owned);
			}
			if(Which_Playable == 12)
			{
				Game_Data_Save.GetComponent<GameData>().Playable_12_Owned = 1;
				PlayerPrefs.SetInt("Playable_12_Owned",Game_Data_Save.GetComponent<GameData>().Playable_12_Owned);
			}
			if(Which_Playable == 13)
			{
				Game_Data_Save.GetComponent<GameData>().Playable_13_Owned = 1;
				PlayerPrefs.SetInt("Playable_13_Owned",Game_Data_Save.GetComponent<GameData>().Playable_13_Owned);
			}
			if(Which_Playable == 14)
			{
				Game_Data_Save.GetComponent<GameData>().Playable_14_Owned = 1;
				PlayerPrefs.SetInt("Playable_14_Owned",Game_Data_Save.GetComponent<GameData>().Playable_14_Owned);
			}
			if(Which_Playable == 15)
			{
				Game_Data_Save.GetComponent<GameData>().Playable_15_Owned = 1;
				PlayerPrefs.SetInt("Playable_15_Owned",Game_Data_Save.GetComponent<GameData>().Playable_15_Owned);
			}
		}

		// Runs whatever the category flags and indices were. For example, with Originally_Free
		// false and Dont_Use_Subscribed false, Subscribed_Used becomes 1 and is saved. If either
		// flag is true, it stays as it was.
		if(!Originally_Free && !Dont_Use_Subscribed)
		{
			Game_Data_Save.GetComponent<GameData>().Subscribed_Used = 1;
			PlayerPrefs.SetInt("Subscribed_Used",Game_Data_Save.GetComponent<GameData>().Subscribed_Used);
		}
	}

	//Buy with Real Money
	public void RealMoneyBuy()
	{
		// Only starts store purchases through IAPManager: skins 2 to 9, powers 2 to 5, playables 2
		// to 15. Index 1 in each category has no real-money call here, and no ownership is written
		// by this method.
		GameObject.Find("Buy_Sound").GetComponent<AudioSource>().Play();		//Play Sound Effect
		if(isPlayerSkins)
		{
			if(Which_Skin == 2)
			{
				IAPManager.Instance.Buy_Player_Skin_2();
			}
			if(Which_Skin == 3)
			{
				IAPManager.Instance.Buy_Player_Skin_3();
			}
			if(Which_Skin == 4)
			{
				IAPManager.Instance.Buy_Player_Skin_4();
			}
			if(Which_Skin == 5)
			{
				IAPManager.Instance.Buy_Player_Skin_5();
			}
			if(Which_Skin == 6)
			{
				IAPManager.Instance.Buy_Player_Skin_6();
			}
			if(Which_Skin == 7)
			{
				IAPManager.Instance.Buy_Player_Skin_7();
			}
			if(Which_Skin == 8)
			{
				IAPManager.Instance.Buy_Player_Skin_8();
			}
			if(Which_Skin == 9)
			{
				IAPManager.Instance.Buy_Player_Skin_9();
			}
		}
		if(isSuperPowers)
		{
			if(Which_Super_Power == 2)
			{
				IAPManager.Instance.Buy_Super_Power_2();
			}
			if(Which_Super_Power == 3)
			{
				IAPManager.Instance.Buy_Super_Power_3();
			}
			if(Which_Super_Power == 4)
			{
				IAPManager.Instance.Buy_Super_Power_4();
			}
			if(Which_Super_Power == 5)
			{
				IAPManager.Instance.Buy_Super_Power_5();
			}
		}
		if(isPlayables)
		{
			if(Which_Playable == 2)
			{
				IAPManager.Instance.Buy_Playable_2();
			}
			if(Which_Playable == 3)
			{
				IAPManager.Instance.Buy_Playable_3();
			}
			if(Which_Playable == 4)
			{
				IAPManager.Instance.Buy_Playable_4();
			}
			if(Which_Playable == 5)
			{
				IAPManager.Instance.Buy_Playable_5();
			}
			if(Which_Playable == 6)
			{
				IAPManager.Instance.Buy_Playable_6();
			}
			if(Which_Playable == 7)
			{
				IAPManager.Instance.Buy_Playable_7();
			}
			if(Which_Playable == 8)
			{
				IAPManager.Instance.Buy_Playable_8();
			}
			if(Which_Playable == 9)
			{
				IAPManager.Instance.Buy_Playable_9();
			}
			if(Which_Playable == 10)
			{
				IAPManager.Instance.Buy_Playable_10();
			}
			if(Which_Playable == 11)
			{
				IAPManager.Instance.Buy_Playable_11();
			}
			if(Which_Playable == 12)
			{
				IAPManager.Instance.Buy_Playable_12();
			}
			if(Which_Playable == 13)
			{
				IAPManager.Instance.Buy_Playable_13();
			}
			if(Which_Playable == 14)
			{
				IAPManager.Instance.Buy_Playable_14();
			}
			if(Which_Playable == 15)
			{
				IAPManager.Instance.Buy_Playable_15();
			}
		}
	}

	//Buy with SpiderCoins
	public void SpiderCoinsBuy()
	{
		GameObject.Find("Buy_Sound").GetComponent<AudioSource>().Play();		//Play Sound Effect
		// The >= test means an exact balance is enough. With a price of 100, a balance of 100 buys
		// the item and leaves 0, while 99 shows SpiderCoins_Error instead and changes nothing.
		if(Game_Data_Save.GetComponent<GameData>().SpiderCoins >= SpiderCoins_Price)
		{
			// Ownership uses the same index rules as GetItemFree, but is reached only after the
			// balance check passes.
			if(isPlayerSkins)
			{
				if(Which_Skin == 1)
				{
					Game_Data_Save.GetComponent<GameData>().Player_Skin_1_Owned = 1;
					PlayerPrefs.SetInt("Player_Skin_1_Owned",Game_Data_Save.GetComponent<GameData>().Player_Skin_1_Owned);
				}
				if(Which_Skin == 2)
				{
					Game_Data_Save.GetComponent<GameData>().Player_Skin_2_Owned = 1;
					PlayerPrefs.SetInt("Player_Skin_2_Owned",Game_Data_Save.GetComponent<GameData>().Player_Skin_2_Owned);
				}
				if(Which_Skin == 3)
				{
					Game_Data_Save.GetComponent<GameData>().Player_Skin_3_Owned = 1;
					PlayerPrefs.SetInt("Player_Skin_3_Owned",Game_Data_Save.GetComponent<GameData>().Player_Skin_3_Owned);
				}
				if(Which_Skin == 4)
				{
					Game_Data_Save.GetComponent<GameData>().Player_Skin_4_Owned = 1;
					PlayerPrefs.SetInt("Player_Skin_4_Owned",Game_Data_Save.GetComponent<GameData>().Player_Skin_4_Owned);
				}
				if(Which_Skin == 5)
				{
					Game_Data_Save.GetComponent<GameData>().Player_Skin_5_Owned = 1;
					PlayerPrefs.SetInt("Player_Skin_5_Owned",Game_Data_Save.GetComponent<GameData>().Player_Skin_5_Owned);
				}
				if(Which_Skin == 6)
				{
					Game_Data_Save.GetComponent<GameData>().Player_Skin_6_Owned = 1;
					PlayerPrefs.SetInt("Player_Skin_6_Owned",Game_Data_Save.GetComponent<GameData>().Player_Skin_6_Owned);
				}
				if(Which_Skin == 7)
				{
					Game_Data_Save.GetComponent<GameData>().Player_Skin_7_Owned = 1;
					PlayerPrefs.SetInt("Player_Skin_7_Owned",Game_Data_Save.GetComponent<GameData>().Player_Skin_7_Owned);
				}
				if(Which_Skin == 8)
				{
					Game_Data_Save.GetComponent<GameData>().Player_Skin_8_Owned = 1;
					PlayerPrefs.SetInt("Player_Skin_8_Owned",Game_Data_Save.GetComponent<GameData>().Player_Skin_8_Owned);
				}
				if(Which_Skin == 9)
				{
					Game_Data_Save.GetComponent<GameData>().Player_Skin_9_Owned = 1;
					PlayerPrefs.SetInt("Player_Skin_9_Owned",Game_Data_Save.GetComponent<GameData>().Player_Skin_9_Owned);
				}
			}
			if(isSuperPowers)
			{
				if(Which_Super_Power == 1)
				{
					Game_Data_Save.GetComponent<GameData>().Super_Power_1_Owned = 1;
					PlayerPrefs.SetInt("Super_Power_1_Owned",Game_Data_Save.GetComponent<GameData>().Super_Power_1_Owned);
				}
				if(Which_Super_Power == 2)
				{
					Game_Data_Save.GetComponent<GameData>().Super_Power_2_Owned = 1;
					PlayerPrefs.SetInt("Super_Power_2_Owned",Game_Data_Save.GetComponent<GameData>().Super_Power_2_Owned);
				}
				if(Which_Super_Power == 3)
				{
					Game_Data_Save.GetComponent<GameData>().Super_Power_3_Owned = 1;
					PlayerPrefs.SetInt("Super_Power_3_Owned",Game_Data_Save.GetComponent<GameData>().Super_Power_3_Owned);
				}
				if(Which_Super_Power == 4)
				{
					Game_Data_Save.GetComponent<GameData>().Super_Power_4_Owned = 1;
					PlayerPrefs.SetInt("Super_Power_4_Owned",Game_Data_Save.GetComponent<GameData>().Super_Power_4_Owned);
				}
				if(Which_Super_Power == 5)
				{
					Game_Data_Save.GetComponent<GameData>().Super_Power_5_Owned = 1;
					PlayerPrefs.SetInt("Super_Power_5_Owned",Game_Data_Save.GetComponent<GameData>().Super_Power_5_Owned);
				}
			}
			if(isPlayables)
			{
				if(Which_Playable == 1)
				{
					Game_Data_Save.GetComponent<GameData>().Playable_1_Owned = 1;
					PlayerPrefs.SetInt("Playable_1_Owned",Game_Data_Save.GetComponent<GameData>().Playable_1_Owned);
				}
				if(Which_Playable == 2)
				{
					Game_Data_Save.GetComponent<GameData>().Playable_2_Owned = 1;
					PlayerPrefs.SetInt("Playable_2_Owned",Game_Data_Save.GetComponent<GameData>().Playable_2_Owned);
				}
				if(Which_Playable == 3)
				{
					Game_Data_Save.GetComponent<GameData>().Playable_3_Owned = 1;
					PlayerPrefs.SetInt("Playable_3_Owned",Game_Data_Save.GetComponent<GameData>().Playable_3_Owned);
				}
				if(Which_Playable == 4)
				{
					Game_Data_Save.GetComponent<GameData>().Playable_4_Owned = 1;
					PlayerPrefs.SetInt("Playable_4_Owned",Game_Data_Save.GetComponent<GameData>().Playable_4_Owned);
				}
				if(Which_Playable == 5)
				{
					Game_Data_Save.GetComponent<GameData>().Playable_5_Owned = 1;
					PlayerPrefs.SetInt("Playable_5_Owned",Game_Data_Save.GetComponent<GameData>().Playable_5_Owned);
				}
				if(Which_Playable == 6)
				{
					Game_Data_Save.GetComponent<GameData>().Playable_6_Owned = 1;
					PlayerPrefs.SetInt("Playable_6_Owned",Game_Data_Save.GetComponent<GameData>().Playable_6_Owned);
				}
				if(Which_Playable == 7)
				{
					Game_Data_Save.GetComponent<GameData>().Playable_7_Owned = 1;
					PlayerPrefs.SetInt("Playable_7_Owned",Game_Data_Save.GetComponent<GameData>().Playable_7_Owned);
				}
				if(Which_Playable == 8)
				{
					Game_Data_Save.GetComponent<GameData>().Playable_8_Owned = 1;
					PlayerPrefs.SetInt("Playable_8_Owned",Game_Data_Save.GetComponent<GameData>().Playable_8_Owned);
				}
				if(Which_Playable == 9)
				{
					Game_Data_Save.GetComponent<GameData>().Playable_9_Owned = 1;
					PlayerPrefs.SetInt("Playable_9_Owned",Game_Data_Save.GetComponent<GameData>().Playable_9_Owned);
				}
				if(Which_Playable == 10)
				{
					Game_Data_Save.GetComponent<GameData>().Playable_10_Owned = 1;
					PlayerPrefs.SetInt("Playable_10_Owned",Game_Data_Save.GetComponent<GameData>().Playable_10_Owned);
				}
				if(Which_Playable == 11)
				{
					Game_Data_Save.GetComponent<GameData>().Playable_11_Owned = 1;
					PlayerPrefs.SetInt("Playable_11_Owned",Game_Data_Save.GetComponent<GameData>().Playable_11_Owned);
				}
				if(Which_Playable == 12)
				{
					Game_Data_Save.GetComponent<GameData>().Playable_12_Owned = 1;
					PlayerPrefs.SetInt("Playable_12_Owned",Game_Data_Save.GetComponent<GameData>().Playable_12_Owned);
				}
				if(Which_Playable == 13)
				{
					Game_Data_Save.GetComponent<GameData>().Playable_13_Owned = 1;
					PlayerPrefs.SetInt("Playable_13_Owned",Game_Data_Save.GetComponent<GameData>().Playable_13_Owned);
				}
				if(Which_Playable == 14)
				{
					Game_Data_Save.GetComponent<GameData>().Playable_14_Owned = 1;
					PlayerPrefs.SetInt("Playable_14_Owned",Game_Data_Save.GetComponent<GameData>().Playable_14_Owned);
				}
				if(Which_Playable == 15)
				{
					Game_Data_Save.GetComponent<GameData>().Playable_15_Owned = 1;
					PlayerPrefs.SetInt("Playable_15_Owned",Game_Data_Save.GetComponent<GameData>().Playable_15_Owned);
				}
			}

			//Change Amount of SpiderCoins
			Game_Data_Save.GetComponent<GameData>().SpiderCoins -= SpiderCoins_Price;
			// The deduction sits outside the category blocks, so the price is taken once per
			// passing call, whichever flags and indices matched. The new balance is then saved
			// under the SpiderCoins key.
			PlayerPrefs.SetInt("SpiderCoins",Game_Data_Save.GetComponent<GameData>().SpiderCoins);
		}
		else
		{
			//Turn on SpiderCoins_Error
			SpiderCoins_Error.SetActive(true);
		}
	}

	//Pause the Game
	public void Pause()
	{
		GameObject.Find("Select_Sound").GetComponent<AudioSource>().Play();		//Play Sound Effect
		// Time.timeScale 0 stops scaled time, such as Time.deltaTime-driven motion and physics.
		// Continue, Restart, MainMenu and the Escape path in Update set it back to 1.
		Time.timeScale = 0;		//Freeze Game
		// Shows the pause canvas and hides the in-game one.
		Next_Canvas.SetActive(true);
		This_Canvas.SetActive(false);
	}

	//Continue the Game
	public void Continue()
	{
		GameObject.Find("Select_Sound").GetComponent<AudioSource>().Play();		//Play Sound Effect
		// Restores normal speed before swapping back to the game canvas.
		Time.timeScale = 1;		//Unfreeze Game
		Next_Canvas.SetActive(true);
		This_Canvas.SetActive(false);
	}

	//Switch Menus
	public void MenuSwitch()
	{
		// Plain navigation. It swaps canvases, then applies the optional side effects.
		GameObject.Find("Select_Sound").GetComponent<AudioSource>().Play();		//Play Sound Effect
		Next_Canvas.SetActive(true);
		This_Canvas.SetActive(false);
		if(Disable_Character_Camera)
		{
			// Stops the character camera's presenting state when leaving a canvas that uses it.
			Character_Camera.GetComponent<CharacterCamera>().Presenting = false;
		}
		if(isBuyingCanvas)
		{
			// Same coin error reset as the Escape path in Update, so a leftover message does not
			// reappear on return.
			SpiderCoins_Error.SetActive(false);
		}
	}

	//Add a Menu
	public void MenuAdd()
	{
		// Opens Next_Canvas on top of this one without hiding This_Canvas, so both stay active.
		GameObject.Find("Select_Sound").GetComponent<AudioSource>().Play();		//Play Sound Effect
		Next_Canvas.SetActive(true);
	}

	//Go to Main Menu
	public void MainMenu()
	{
		// timeScale is reset before loading because it carries into the next scene, so leaving
		// from the pause menu would otherwise start the main menu frozen.
		GameObject.Find("Select_Sound").GetComponent<AudioSource>().Play();		//Play Sound Effect
		Time.timeScale = 1;		//Unfreeze Game
		Next_Canvas.SetActive(true);
        SceneManager.LoadScene("MainMenu");
	}

	//Exit Game
	public void Exit()
	{
		// Application.Quit is ignored while running inside the Unity Editor.
		Application.Quit();
	}
}
