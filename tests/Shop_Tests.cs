/*
 * Tests UIButton.SpiderCoinsBuy. A buy within the balance deducts the price, saves the ownership
 * and the balance, moves the shop entry from its buying parts to a wear button and updates the
 * coin text. A price above the balance only shows the coin error. The last test checks that
 * leaving the buying canvas with Escape hides that error again.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>UIButton.SpiderCoinsBuy pays for an item with SpiderCoins.</summary>
public class Shop_Tests : Scene_Test
{
    [Fact]
    public void Buying_for_500_of_1250_coins_owns_the_item_and_shows_wear_and_750()
    {
        PlayerPrefs.SetInt("SpiderCoins", 1250);
        GameData data = World.Menu();
        CharacterBoughtDisplay entry = Menu_Helpers.Entry("skin", 2);
        UIButton buy = Menu_Helpers.Item_Button("Buy_Skin_2", "skin", 2);
        buy.SpiderCoins_Price = 500;
        Text coins = World.Text("SpiderCoins_Text");
        coins.gameObject.AddComponent<SpiderCoinsDisplay>();
        Host.Step(5);
        // Before the buy, the entry shows its buying parts.
        Assert.True(entry.Buying_Parts[0].activeSelf);

        buy.SpiderCoinsBuy();
        Host.Step(5);

        Assert.Equal(1, data.Player_Skin_2_Owned);
        // 1250 minus 500 leaves 750, in data, in prefs and in the coin text.
        Assert.Equal(750, data.SpiderCoins);
        Assert.Equal(1, PlayerPrefs.GetInt("Player_Skin_2_Owned"));
        Assert.Equal(750, PlayerPrefs.GetInt("SpiderCoins"));
        for (int i = 0; i < 5; i++) Assert.False(entry.Buying_Parts[i].activeSelf);
        // Owned but not worn: only the wear button shows, and the free button and the wearing
        // label stay hidden.
        Assert.False(entry.Free_Button.activeSelf);
        Assert.True(entry.Wear_Button.activeSelf);
        Assert.False(entry.Wearing_Label.activeSelf);
        Assert.Equal("750", coins.text);
        Assert.Equal(1, World.Played("Buy_Sound"));
    }

    [Fact]
    public void A_price_above_the_balance_shows_the_coin_error_and_buys_nothing()
    {
        PlayerPrefs.SetInt("SpiderCoins", 400);
        GameData data = World.Menu();
        UIButton buy = Menu_Helpers.Item_Button("Buy_Playable_4", "playable", 4);
        buy.SpiderCoins_Price = 500;
        // The error is hidden first, so seeing it on afterwards comes from the failed buy.
        buy.SpiderCoins_Error.SetActive(false);
        Host.Step();

        buy.SpiderCoinsBuy();

        Assert.True(buy.SpiderCoins_Error.activeSelf);
        Assert.Equal(0, data.Playable_4_Owned);
        Assert.Equal(400, data.SpiderCoins);
        Assert.False(PlayerPrefs.HasKey("Playable_4_Owned"));
    }

    [Fact]
    public void Leaving_the_buying_canvas_hides_the_coin_error()
    {
        World.Menu();
        UIButton buy = Menu_Helpers.Item_Button("Buy_Power_2", "power", 2);
        buy.SpiderCoins_Price = 500;
        UIButton back = World.Button("Back_Button");
        back.isBackButton = back.isBuyingCanvas = true;
        back.SpiderCoins_Error = buy.SpiderCoins_Error;
        Host.Step();
        // No coins are seeded here, so this buy at 500 fails and turns the error on.
        buy.SpiderCoinsBuy();

        // Escape is held and not released; one step is enough for the back button to act.
        Host.Hold_Key(KeyCode.Escape);
        Host.Step();

        Assert.False(buy.SpiderCoins_Error.activeSelf);
        Assert.True(back.Next_Canvas.activeSelf);
        Assert.False(back.This_Canvas.activeSelf);
    }
}
