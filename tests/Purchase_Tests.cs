/*
 * Runs the real-money paths of UIButton through IAPManager against the Billing Store. Shop seeds
 * the coin balance and builds the menu with an IAP manager, and Offer sets which bundle or coin
 * pack a button sells. Store.Pay_For_Tests decides whether the store answers paid. Tests check the
 * product names requested, what GameData and PlayerPrefs hold afterwards and how often the buy
 * sound played.
 */
using Billing;
using UnityEngine;
using Xunit;

/// <summary>UIButton.RealMoneyBuy, BuyAll and CurrencyAdd through IAPManager.</summary>
public class Purchase_Tests : Scene_Test
{
    static GameData Shop(int coins)
    {
        PlayerPrefs.SetInt("SpiderCoins", coins);
        GameData data = World.Menu();
        World.Add<IAPManager>("IAP_Manager");
        return data;
    }

    static UIButton Offer(string name, int buy_all, int currency)
    {
        UIButton button = World.Button(name);
        button.Which_Buy_All = buy_all;
        button.Which_Currency_Offer = currency;
        return button;
    }

    [Fact]
    public void A_paid_item_bundle_and_coin_pack_are_granted_and_saved()
    {
        GameData data = Shop(100);
        UIButton item = Menu_Helpers.Item_Button("Buy_Playable_7", "playable", 7);
        UIButton everything = Offer("Buy_Everything", 4, 0);
        UIButton coins = Offer("Buy_Coin_Pack_2", 0, 2);
        Host.Step();
        // Payment is set to succeed before any buy; the unpaid test never calls this and expects
        // nothing granted.
        Store.Pay_For_Tests(true);

        item.RealMoneyBuy();
        Assert.Equal(1, data.Playable_7_Owned);
        Assert.Equal(0, data.Playable_6_Owned);
        // Bundle 4 grants every skin, power and playable, shown by the last of each in data and
        // the first ones in prefs.
        everything.BuyAll();
        coins.CurrencyAdd();

        // The requests arrive in call order, and coin pack 2 goes out as Bag_of_Goodies; 100
        // starting coins plus the pack gives 1600.
        Assert.Equal(new[] { "Playable_7", "Buy_Everything", "Bag_of_Goodies" }, Store.Requested);
        Assert.Equal(1, data.Player_Skin_9_Owned);
        Assert.Equal(1, data.Super_Power_5_Owned);
        Assert.Equal(1, data.Playable_15_Owned);
        Assert.Equal(1, PlayerPrefs.GetInt("Player_Skin_1_Owned"));
        Assert.Equal(1, PlayerPrefs.GetInt("Super_Power_3_Owned"));
        Assert.Equal(1, PlayerPrefs.GetInt("Playable_7_Owned"));
        Assert.Equal(1600, data.SpiderCoins);
        Assert.Equal(1600, PlayerPrefs.GetInt("SpiderCoins"));
        // One buy sound per granted purchase.
        Assert.Equal(3, World.Played("Buy_Sound"));
    }

    [Fact]
    public void An_unpaid_answer_grants_nothing()
    {
        GameData data = Shop(100);
        UIButton item = Menu_Helpers.Item_Button("Buy_Skin_4", "skin", 4);
        UIButton skins = Offer("Buy_All_Skins", 1, 0);
        UIButton coins = Offer("Buy_Coin_Pack_4", 0, 4);
        Host.Step();

        item.RealMoneyBuy();
        skins.BuyAll();
        coins.CurrencyAdd();

        // Each of the three buttons still sends a request; only the grant is withheld.
        Assert.Equal(3, Store.Requested.Count);
        Assert.Equal(0, data.Player_Skin_4_Owned);
        Assert.Equal(0, data.Player_Skin_1_Owned);
        Assert.Equal(100, data.SpiderCoins);
        Assert.False(PlayerPrefs.HasKey("Player_Skin_4_Owned"));
    }

    [Fact]
    public void Skin_1_has_no_store_product_so_no_purchase_starts()
    {
        GameData data = Shop(0);
        UIButton item = Menu_Helpers.Item_Button("Buy_Skin_1", "skin", 1);
        Host.Step();
        Store.Pay_For_Tests(true);

        item.RealMoneyBuy();

        // No request is made, yet the buy sound plays once and the skin stays unowned.
        Assert.Empty(Store.Requested);
        Assert.Equal(0, data.Player_Skin_1_Owned);
        Assert.Equal(1, World.Played("Buy_Sound"));
    }
}
