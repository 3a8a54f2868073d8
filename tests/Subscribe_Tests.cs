/*
 * Checks the subscribe reward through UIButton. Before subscribing, the reminder shows and the
 * skin entry's free button stays hidden. Subscribe sets Subscribed and has_Achievement_1 in both
 * the save object and PlayerPrefs, and opens a URL containing "channel". A single GetItemFree then
 * spends the reward, while a free button marked Always_Free stays visible. A second test shows
 * that an item marked Originally_Free is given without marking the reward used.
 */
using UnityEngine;
using Xunit;

/// <summary>UIButton.Subscribe and UIButton.GetItemFree, the subscribe reward.</summary>
public class Subscribe_Tests : Scene_Test
{
    [Fact]
    public void Subscribing_shows_the_free_buttons_and_one_claim_leaves_only_always_free_ones()
    {
        GameData data = World.Menu();
        CharacterBoughtDisplay entry = Menu_Helpers.Entry("skin", 3);
        // The SubFreeButtonDisplay on the entry is what is expected to show and hide its
        // Free_Button as the subscribe state changes.
        entry.gameObject.AddComponent<SubFreeButtonDisplay>();
        UIButton get_free = entry.Free_Button.AddComponent<UIButton>();
        get_free.Using_Game_Data = get_free.isPlayerSkins = true;
        get_free.Which_Skin = 3;
        // A second free display, for a super power and marked Always_Free, whose button must stay
        // visible even after the reward is spent.
        var always_free = World.Add<SubFreeButtonDisplay>("Power_1_Free_Display");
        always_free.isSuperPowers = always_free.Always_Free = true;
        always_free.Free_Button = new GameObject("Power_1_Free_Button");
        SubscribeReminderDisplay reminder = World.Wire(World.Add<SubscribeReminderDisplay>("Subscribe_Reminder"));
        UIButton subscribe = World.Button("Subscribe_Button");
        // Runs five frames so the displays can act on the save object before the first checks.
        Host.Step(5);
        Assert.False(entry.Free_Button.activeSelf);
        Assert.True(reminder.Reminder_Parts[0].activeSelf);

        subscribe.Subscribe();
        Host.Step(5);

        Assert.Equal(1, data.Subscribed);
        Assert.Equal(1, data.has_Achievement_1);
        Assert.Equal(1, PlayerPrefs.GetInt("Subscribed"));
        Assert.Equal(1, PlayerPrefs.GetInt("has_Achievement_1"));
        Assert.Contains("channel", Application.Opened_URL);
        Assert.True(entry.Free_Button.activeSelf);
        Assert.True(always_free.Free_Button.activeSelf);
        Assert.False(reminder.Reminder_Parts[0].activeSelf);
        Assert.False(reminder.Reminder_Parts[1].activeSelf);

        // Spending the reward gives skin 3, hides the entry's free button and shows its wear
        // button, while the always-free button stays.
        get_free.GetItemFree();
        Host.Step(5);

        Assert.Equal(1, data.Player_Skin_3_Owned);
        Assert.Equal(1, data.Subscribed_Used);
        Assert.Equal(1, PlayerPrefs.GetInt("Subscribed_Used"));
        Assert.False(entry.Free_Button.activeSelf);
        Assert.True(entry.Wear_Button.activeSelf);
        Assert.True(always_free.Free_Button.activeSelf);
    }

    [Fact]
    public void An_originally_free_item_leaves_the_reward_unused()
    {
        // Set before World.Menu builds the save object, so the test starts already subscribed.
        PlayerPrefs.SetInt("Subscribed", 1);
        GameData data = World.Menu();
        UIButton get_free = Menu_Helpers.Item_Button("Get_Skin_1_Free", "skin", 1);
        // Originally_Free makes this claim not count against the reward, so Subscribed_Used stays
        // 0 and its key is never written.
        get_free.Originally_Free = true;
        Host.Step();

        get_free.GetItemFree();

        Assert.Equal(1, data.Player_Skin_1_Owned);
        Assert.Equal(0, data.Subscribed_Used);
        Assert.False(PlayerPrefs.HasKey("Subscribed_Used"));
    }
}
