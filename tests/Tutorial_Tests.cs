/*
 * Covers three features. First, the play tutorial's arrow groups move on from skin to super power
 * to playable as each first item is bought. Second, the in-game tutorial canvas follows
 * InGame_Canvas and stays off once End_Tutorial is called. Third, achievement cards take their
 * text and colours from the has_Achievement flags. Buy makes buy buttons that cost nothing, so
 * every purchase goes through with no coins. Card wires a card and gives it active and inactive
 * colours that differ from each other and from white, so the asserts can tell all three apart.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The play tutorial's arrows, the in-game tutorial and the achievement cards.</summary>
public class Tutorial_Tests : Scene_Test
{
    static UIButton Buy(string name)
    {
        UIButton buy = World.Button(name);
        // A price of 0 lets SpiderCoinsBuy complete with no coins saved.
        buy.SpiderCoins_Price = 0;
        return buy;
    }

    static AchievementCardActive Card(int which)
    {
        var card = World.Wire(World.Add<AchievementCardActive>("Achievement_Card_" + which));
        card.Which_Achievement = which;
        // Neither colour is white, so the last test can show that a card left untouched keeps its
        // default colour.
        card.Active_Color = new Color(1, 0.8f, 0);
        card.InActive_Color = new Color(0.3f, 0.3f, 0.3f);
        return card;
    }

    [Fact]
    public void Play_without_the_first_items_steps_the_arrows_through_skin_power_and_playable()
    {
        GameData data = World.Menu();
        var tutorial = World.Wire(World.Add<PlayTutorial>("Play_Tutorial_Object"));
        // Every arrow starts hidden, so each assert sees only what the tutorial itself turned on.
        foreach (GameObject arrow in tutorial.Tutorial_1_Arrows) arrow.SetActive(false);
        foreach (GameObject arrow in tutorial.Tutorial_2_Arrows) arrow.SetActive(false);
        foreach (GameObject arrow in tutorial.Tutorial_3_Arrows) arrow.SetActive(false);
        foreach (GameObject arrow in tutorial.Return_Tutorial_Arrows) arrow.SetActive(false);
        UIButton play = World.Button("Play_Button");
        UIButton skin = Buy("Buy_Skin_1");
        skin.isPlayerSkins = true;
        skin.Which_Skin = 1;
        UIButton power = Buy("Buy_Super_Power_1");
        power.isSuperPowers = true;
        power.Which_Super_Power = 1;
        UIButton playable = Buy("Buy_Playable_1");
        playable.isPlayables = true;
        playable.Which_Playable = 1;
        Host.Step();

        // With nothing owned, Play shows the first arrow group, which points at the skin.
        play.PlayGame();
        Host.Step();
        Assert.True(tutorial.Tutorial_1_Arrows[0].activeSelf);
        Assert.False(tutorial.Tutorial_2_Arrows[0].activeSelf);

        skin.SpiderCoinsBuy();
        Host.Step();
        Assert.False(tutorial.Tutorial_1_Arrows[0].activeSelf);
        Assert.True(tutorial.Tutorial_2_Arrows[0].activeSelf);
        Assert.False(tutorial.Tutorial_3_Arrows[0].activeSelf);

        power.SpiderCoinsBuy();
        Host.Step();
        Assert.False(tutorial.Tutorial_2_Arrows[0].activeSelf);
        Assert.True(tutorial.Tutorial_3_Arrows[0].activeSelf);

        playable.SpiderCoinsBuy();
        Host.Step();
        Assert.False(tutorial.Tutorial_3_Arrows[0].activeSelf);
        Assert.True(tutorial.Return_Tutorial_Arrows[0].activeSelf);
        // Index 6 is checked as well as 0, to show the whole return group is shown and not only
        // its first arrow.
        Assert.True(tutorial.Return_Tutorial_Arrows[6].activeSelf);

        // With all three items bought, Play now loads the Game scene.
        play.PlayGame();
        Assert.Equal("Game", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void The_in_game_tutorial_shows_with_the_game_canvas_and_stays_off_after_End_Tutorial()
    {
        World.Menu();
        var display = World.Wire(World.Add<DisplayTutorial>("Tutorial_Display"));
        // The canvas is hidden at the start, so the first assert proves the script turned it on.
        display.Tutorial_Canvas.SetActive(false);
        UIButton end = World.Button("End_Tutorial_Button");
        Host.Step(2);
        Assert.True(display.Tutorial_Canvas.activeSelf);

        // The tutorial canvas is expected to follow InGame_Canvas both off and on.
        display.InGame_Canvas.SetActive(false);
        Host.Step();
        Assert.False(display.Tutorial_Canvas.activeSelf);
        display.InGame_Canvas.SetActive(true);
        Host.Step();
        Assert.True(display.Tutorial_Canvas.activeSelf);

        end.End_Tutorial();
        // Ten frames pass to show the canvas stays off while the game canvas is active. The
        // default of 1 means that a missing Tutorial_Enabled key would fail the last assert.
        Host.Step(10);
        Assert.False(display.Tutorial_Canvas.activeSelf);
        Assert.True(display.InGame_Canvas.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Tutorial_Enabled", 1));
    }

    [Fact]
    public void An_earned_achievement_card_reads_Achieved_in_the_active_colour()
    {
        // Only achievement 5 is earned, so card 6 must show the not-achieved text and the inactive
        // colour.
        PlayerPrefs.SetInt("has_Achievement_5", 1);
        World.Menu();
        AchievementCardActive earned = Card(5);
        AchievementCardActive missing = Card(6);
        Host.Step(2);

        Assert.Equal("Achieved", earned.Achieved_Label.text);
        Assert.Equal(earned.Active_Color, earned.Packet_Icon.color);
        Assert.Equal(earned.Active_Color, earned.Display_Name.color);
        Assert.Equal("Not Achieved", missing.Achieved_Label.text);
        Assert.Equal(missing.InActive_Color, missing.Display_Name.color);
    }

    [Fact]
    public void A_card_for_achievement_14_is_left_unchanged()
    {
        // Achievements 1 to 13 are all earned, yet card 14 is expected to keep its preset label
        // and its default white colours.
        for (int i = 1; i <= 13; i++) PlayerPrefs.SetInt("has_Achievement_" + i, 1);
        World.Menu();
        AchievementCardActive card = Card(14);
        card.Achieved_Label.text = "Secret";
        Host.Step(2);

        Assert.Equal("Secret", card.Achieved_Label.text);
        Assert.Equal(Color.white, card.Packet_Icon.color);
        Assert.Equal(Color.white, card.Display_Name.color);
    }
}
