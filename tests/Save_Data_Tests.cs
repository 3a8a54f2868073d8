/*
 * Checks what GameData reads on its start: the defaults on an empty profile, values written by the
 * buttons, and the cap on respect. The round-trip test points PlayerPrefs at a temporary file and
 * acts through UIButton handlers. It then resets the host and reopens the same file, so a fresh
 * GameData has to load the saves from it. The file is deleted in finally, even when an assert
 * fails.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>GameData on Game_Data_Save reads what the buttons saved.</summary>
public class Save_Data_Tests : Scene_Test
{
    [Fact]
    public void A_fresh_profile_reads_the_defaults()
    {
        GameData data = World.Game_Data();
        Host.Step();

        Assert.Equal(0, data.SpiderCoins);
        Assert.Equal(0f, data.Respect);
        Assert.Equal(1, data.Current_Skin);
        Assert.Equal(1, data.Current_Playable);
        Assert.Equal(1, data.Music_Enabled);
        Assert.Equal(1, data.Tutorial_Enabled);
        Assert.Equal(0, data.Player_Skin_1_Owned);
        // The boss number is drawn between 1 and 11, and the boss name is built from it.
        Assert.InRange(data.Which_Boss, 1, 11);
        Assert.Equal("Boss " + data.Which_Boss, data.Current_Boss_Name);
    }

    [Fact]
    public void What_the_buttons_saved_is_read_back_on_the_next_start()
    {
        string path = Path.GetTempFileName();
        try
        {
            Host.Use_Prefs_File(path);
            World.Sounds();
            GameData data = World.Game_Data();
            // Coins are set before the step, so the buy sees 900 and the price of 400 leaves 500.
            PlayerPrefs.SetInt("SpiderCoins", 900);
            var buy = World.Add<UIButton>("Buy_Skin_2");
            buy.Using_Game_Data = true;
            buy.isPlayerSkins = true;
            buy.Which_Skin = 2;
            buy.SpiderCoins_Price = 400;
            var music = World.Add<UIButton>("Music_Checkbox");
            music.Using_Game_Data = true;
            var graphics = World.Add<UIButton>("Graphics_2");
            graphics.Using_Game_Data = true;
            graphics.Which_Graphics_Option = 2;
            var subscribe = World.Add<UIButton>("Subscribe");
            subscribe.Using_Game_Data = true;
            Host.Step();
            buy.SpiderCoinsBuy();
            buy.WearItem();
            music.Music_Check();
            graphics.GraphicsOption();
            // Subscribing also grants achievement 1, which is checked after the reload.
            subscribe.Subscribe();

            // The next launch: a new scene over the same saves.
            Host.Reset();
            // The prefs file is set again after the reset, so the new scene reads the same saves.
            Host.Use_Prefs_File(path);
            GameData next = World.Game_Data();
            Host.Step();

            Assert.Equal(500, next.SpiderCoins);
            Assert.Equal(1, next.Player_Skin_2_Owned);
            Assert.Equal(2, next.Current_Skin);
            Assert.Equal(0, next.Music_Enabled);
            Assert.Equal(2, next.Graphics);
            Assert.Equal(2, QualitySettings.GetQualityLevel());
            Assert.Equal(1, next.Subscribed);
            Assert.Equal(1, next.has_Achievement_1);
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void A_respect_saved_above_100_reads_back_as_100()
    {
        // 130 is stored directly and must read back as 100.
        PlayerPrefs.SetFloat("Respect", 130);
        GameData data = World.Game_Data();
        Host.Step();

        Assert.Equal(100f, data.Respect);
    }
}
