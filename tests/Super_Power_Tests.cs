/*
 * Checks that UIButton's super power switches save a disabled flag for each power, and that the
 * game follows it. The flight text, the in-game fly button, MeleeMechanic's Super_Strength and the
 * controller's run speed all react. Powers 3 to 5 are marked owned before the save object is
 * built, and enabling one power again writes 0 to its flag. A second test shows that power 1 has
 * no disabled flag, so its switch only plays the select sound.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>UIButton.Enable_Super_Power and Disable_Super_Power.</summary>
public class Super_Power_Tests : Scene_Test
{
    /// <summary>
    /// Builds the switch for one power; Which_Super_Power picks the flag it writes, and the object
    /// name follows the Super_Power_N_Switch pattern.
    /// </summary>
    static UIButton Power_Button(int power)
    {
        UIButton button = World.Button("Super_Power_" + power + "_Switch");
        button.Which_Super_Power = power;
        return button;
    }

    [Fact]
    public void Switching_powers_off_and_on_is_saved_and_followed_in_game()
    {
        // Ownership is written before World.Menu builds the save object, so powers 3, 4 and 5
        // start owned and enabled.
        for (int power = 3; power <= 5; power++) PlayerPrefs.SetInt("Super_Power_" + power + "_Owned", 1);
        GameData data = World.Menu();
        Text flight_text = World.Text("Flight_Enabled_Text");
        flight_text.gameObject.AddComponent<PowerEnabledDisplay>().Which_Super_Power = 5;
        Player_Rig rig = World.Player();
        var controls = World.Add<AbilityDisplay>("InGame_Canvas");
        controls.Player_Controller = rig.Player;
        controls.Secondary_Ground_Detector = rig.Ground_Detector.gameObject;
        // Wire fills the canvas's remaining references, such as Fly_Button, and keeps the two
        // player links set by hand just above.
        World.Wire(controls);
        UIButton strength = Power_Button(3), speed = Power_Button(4), flight = Power_Button(5);
        Host.Step(5);
        Assert.Equal("Flight is enabled", flight_text.text);
        Assert.True(controls.Fly_Button.activeSelf);
        Assert.True(rig.Get<MeleeMechanic>().Super_Strength);
        // A run multiple of 8 is expected with speed on; after the speed switch is turned off it
        // drops to 2.3.
        Assert.Equal(8f, rig.Controller.movement.running.runSpeedMultiple);

        strength.Disable_Super_Power();
        speed.Disable_Super_Power();
        flight.Disable_Super_Power();
        Host.Step(5);

        Assert.Equal(1, data.Super_Power_5_Disabled);
        Assert.Equal(1, PlayerPrefs.GetInt("Super_Power_5_Disabled"));
        Assert.Equal("Flight is disabled", flight_text.text);
        Assert.False(controls.Fly_Button.activeSelf);
        Assert.False(rig.Get<MeleeMechanic>().Super_Strength);
        Assert.Equal(2.3f, rig.Controller.movement.running.runSpeedMultiple);

        speed.Enable_Super_Power();
        Host.Step(5);

        // The -1 default tells a missing key from a stored 0, so this proves Enable writes 0
        // rather than deleting the key.
        Assert.Equal(0, PlayerPrefs.GetInt("Super_Power_4_Disabled", -1));
        Assert.Equal(8f, rig.Controller.movement.running.runSpeedMultiple);
    }

    [Fact]
    public void Power_1_has_no_disabled_flag_so_only_the_sound_plays()
    {
        GameData data = World.Menu();
        UIButton basic = Power_Button(1);
        Host.Step();

        basic.Disable_Super_Power();

        Assert.Equal(1, World.Played("Select_Sound"));
        // A sum of 0 shows that none of the other powers' flags changed either.
        Assert.Equal(0, data.Super_Power_2_Disabled + data.Super_Power_3_Disabled + data.Super_Power_4_Disabled + data.Super_Power_5_Disabled);
        for (int power = 2; power <= 5; power++) Assert.False(PlayerPrefs.HasKey("Super_Power_" + power + "_Disabled"));
    }
}
