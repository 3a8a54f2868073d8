/*
 * Sells real-money products. Each Buy_ method hands one fixed product ID to Store.Buy with
 * Process_Purchase as the answer handler, and the store calls back with that ID and whether it was
 * paid. A paid answer looks up GameData by object name, marks owned items through Grant by
 * building each field name from the ID, adds a coin pack's amount to SpiderCoins, and then saves
 * the coin total. An unpaid answer changes nothing.
 */
using UnityEngine;
using Billing;

/// <summary>
/// Real-money purchases. Each Buy_ method asks the store for its one product; only a paid answer
/// grants it, in Process_Purchase, and saves it to GameData and PlayerPrefs as UIButton does.
/// </summary>
public class IAPManager : MonoBehaviour
{
	/// <summary>
	/// Set by Awake, so it holds whichever IAPManager woke last.
	/// </summary>
	public static IAPManager Instance;

	// The coin packs' amounts, from the smallest offer to the largest.
	[Header("Coin Pack Variables")]
	public int Dropped_Quarters_Coins = 500;
	public int Bag_of_Goodies_Coins = 1500;
	public int Leeroys_Blood_Money_Coins = 5000;
	public int Trumps_Pocket_Change_Coins = 15000;

	void Awake ()
	{
		Instance = this;
	}

	public void Buy_Player_Skin_2 () { Buy_Product ("Player_Skin_2"); }
	public void Buy_Player_Skin_3 () { Buy_Product ("Player_Skin_3"); }
	public void Buy_Player_Skin_4 () { Buy_Product ("Player_Skin_4"); }
	public void Buy_Player_Skin_5 () { Buy_Product ("Player_Skin_5"); }
	public void Buy_Player_Skin_6 () { Buy_Product ("Player_Skin_6"); }
	public void Buy_Player_Skin_7 () { Buy_Product ("Player_Skin_7"); }
	public void Buy_Player_Skin_8 () { Buy_Product ("Player_Skin_8"); }
	public void Buy_Player_Skin_9 () { Buy_Product ("Player_Skin_9"); }
	public void Buy_Super_Power_2 () { Buy_Product ("Super_Power_2"); }
	public void Buy_Super_Power_3 () { Buy_Product ("Super_Power_3"); }
	public void Buy_Super_Power_4 () { Buy_Product ("Super_Power_4"); }
	public void Buy_Super_Power_5 () { Buy_Product ("Super_Power_5"); }
	public void Buy_Playable_2 () { Buy_Product ("Playable_2"); }
	public void Buy_Playable_3 () { Buy_Product ("Playable_3"); }
	public void Buy_Playable_4 () { Buy_Product ("Playable_4"); }
	public void Buy_Playable_5 () { Buy_Product ("Playable_5"); }
	public void Buy_Playable_6 () { Buy_Product ("Playable_6"); }
	public void Buy_Playable_7 () { Buy_Product ("Playable_7"); }
	public void Buy_Playable_8 () { Buy_Product ("Playable_8"); }
	public void Buy_Playable_9 () { Buy_Product ("Playable_9"); }
	public void Buy_Playable_10 () { Buy_Product ("Playable_10"); }
	public void Buy_Playable_11 () { Buy_Product ("Playable_11"); }
	public void Buy_Playable_12 () { Buy_Product ("Playable_12"); }
	public void Buy_Playable_13 () { Buy_Product ("Playable_13"); }
	public void Buy_Playable_14 () { Buy_Product ("Playable_14"); }
	public void Buy_Playable_15 () { Buy_Product ("Playable_15"); }
	public void Buy_Buy_All_Skins () { Buy_Product ("Buy_All_Skins"); }
	public void Buy_Buy_All_Super_Powers () { Buy_Product ("Buy_All_Super_Powers"); }
	public void Buy_Buy_All_Playables () { Buy_Product ("Buy_All_Playables"); }
	public void Buy_Buy_Everything () { Buy_Product ("Buy_Everything"); }
	public void Buy_Dropped_Quarters () { Buy_Product ("Dropped_Quarters"); }
	public void Buy_Bag_of_Goodies () { Buy_Product ("Bag_of_Goodies"); }
	public void Buy_Leeroys_Blood_Money () { Buy_Product ("Leeroys_Blood_Money"); }
	public void Buy_Trumps_Pocket_Change () { Buy_Product ("Trumps_Pocket_Change"); }

	/// <summary>
	/// The store answers with the same ID it was given, so the ID strings in the Buy_ methods must
	/// match the checks in Process_Purchase and the GameData field names.
	/// </summary>
	void Buy_Product (string Product_ID)
	{
		Store.Buy (Product_ID, Process_Purchase);
	}

	/// <summary>
	/// The store's answer. Nothing is granted unless it was paid.
	/// </summary>
	void Process_Purchase (string Product_ID, bool Paid)
	{
		// Returning here also skips the coin save at the end, so an unpaid answer writes nothing
		// to PlayerPrefs.
		if (!Paid)
		{
			Debug.Log ("Purchase of " + Product_ID + " was not paid; nothing granted");
			return;
		}

		// Looked up by name on each purchase, so the save object must be named Game_Data_Save.
		GameData Game_Data = GameObject.Find ("Game_Data_Save").GetComponent<GameData> ();
		// The three bundle checks are separate ifs, so Buy_Everything passes all of them and
		// grants 9 skins, 5 powers and 15 playables: 29 items.
		if (Product_ID == "Buy_All_Skins" || Product_ID == "Buy_Everything")
		{
			for (int i = 1; i <= 9; i++) Grant (Game_Data, "Player_Skin_" + i);
		}
		if (Product_ID == "Buy_All_Super_Powers" || Product_ID == "Buy_Everything")
		{
			for (int i = 1; i <= 5; i++) Grant (Game_Data, "Super_Power_" + i);
		}
		if (Product_ID == "Buy_All_Playables" || Product_ID == "Buy_Everything")
		{
			for (int i = 1; i <= 15; i++) Grant (Game_Data, "Playable_" + i);
		}
		// Bundle IDs begin with Buy_ and coin pack IDs match none of these prefixes, so only
		// single items reach this line, e.g. "Playable_3".
		if (Product_ID.StartsWith ("Player_Skin_") || Product_ID.StartsWith ("Super_Power_") || Product_ID.StartsWith ("Playable_"))
		{
			Grant (Game_Data, Product_ID);
		}

		// At most one pack matches. For example, 1000 coins plus Bag_of_Goodies gives 1000 + 1500
		// = 2500.
		if (Product_ID == "Dropped_Quarters")
		{
			Game_Data.SpiderCoins += Dropped_Quarters_Coins;
		}
		else if (Product_ID == "Bag_of_Goodies")
		{
			Game_Data.SpiderCoins += Bag_of_Goodies_Coins;
		}
		else if (Product_ID == "Leeroys_Blood_Money")
		{
			Game_Data.SpiderCoins += Leeroys_Blood_Money_Coins;
		}
		else if (Product_ID == "Trumps_Pocket_Change")
		{
			Game_Data.SpiderCoins += Trumps_Pocket_Change_Coins;
		}
		// This runs after every paid purchase, including item-only ones where the total is
		// unchanged.
		PlayerPrefs.SetInt ("SpiderCoins", Game_Data.SpiderCoins);
	}

	/// <summary>
	/// Marks one item owned and saves it under the field's own name, e.g. Playable_3_Owned.
	/// </summary>
	void Grant (GameData Game_Data, string Item)
	{
		// The field name is the item plus _Owned, e.g. "Super_Power_4" becomes
		// Super_Power_4_Owned. This matches both the GameData field and the key its Awake reads
		// back.
		typeof (GameData).GetField (Item + "_Owned").SetValue (Game_Data, 1);
		PlayerPrefs.SetInt (Item + "_Owned", 1);
	}
}
