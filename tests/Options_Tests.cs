/*
 * Checks that the UIButton option handlers carry the chosen sensitivity, graphics quality, music
 * and tutorial settings into GameData and PlayerPrefs. They also reach the camera orbit speeds,
 * the quality level and the ambient music source. The OptionsDisplay entries must recolour to mark
 * the chosen sensitivity. Checkbox and Sensitivity_Display build the pieces the handlers and
 * displays work on, and five steps before and after the clicks let the scene settle. The second
 * test shows option 5 keeping the current values and saving them again.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The options buttons and the music and tutorial checkboxes.</summary>
public class Options_Tests : Scene_Test
{
    /// <summary>
    /// The colours an OptionsDisplay shows for the chosen and the other sensitivity options; the
    /// test compares Image colours to these.
    /// </summary>
    static readonly Color Selected = new Color(1, 0.8f, 0), Unselected = new Color(0.3f, 0.3f, 0.3f);

    static UIButton Checkbox(string name, int which)
    {
        UIButton box = World.Button(name);
        box.isCheckbox = true;
        // Which_Checkbox picks the setting; in these tests 0 is music and 1 is the tutorial.
        box.Which_Checkbox = which;
        return box;
    }

    static OptionsDisplay Sensitivity_Display(int option)
    {
        // A RectTransform and an Image are added because the display's colour is read from the
        // Image.
        var display = new GameObject("Sensitivity_" + option, typeof(RectTransform), typeof(Image), typeof(OptionsDisplay)).GetComponent<OptionsDisplay>();
        display.isSensitivity = true;
        display.Which_Sensitivity_Option = option;
        display.Selected_Color = Selected;
        display.UnSelected_Color = Unselected;
        return display;
    }

    [Fact]
    public void Chosen_options_reach_the_camera_quality_music_and_checkboxes()
    {
        GameData data = World.Menu();
        Player_Rig rig = World.Player();
        var music = new GameObject("Ambient_Music", typeof(AudioSource), typeof(MusicApply)).GetComponent<AudioSource>();
        MusicManagement misc = World.Wire(World.Add<MusicManagement>("Music_Management"));
        UIButton music_box = Checkbox("Music_Checkbox", 0), tutorial_box = Checkbox("Tutorial_Checkbox", 1);
        UIButton sensitivity = World.Button("Sensitivity_2");
        sensitivity.Which_Sensitivity_Option = 2;
        UIButton graphics = World.Button("Graphics_1");
        graphics.Which_Graphics_Option = 1;
        OptionsDisplay[] shown = { Sensitivity_Display(0), Sensitivity_Display(1), Sensitivity_Display(2) };
        Host.Step(5);
        Assert.True(music_box.Check_Icon.activeSelf);
        Assert.True(misc.Misc_Music.activeSelf);

        sensitivity.SensitivityOption();
        graphics.GraphicsOption();
        music_box.Music_Check();
        tutorial_box.Tutorial_Check();
        Host.Step(5);

        // Sensitivity option 2 gives orbit speeds of 200 and 250 on the camera's mouse orbit.
        Assert.Equal(200f, rig.Camera.GetComponent<CameraController>().mouseOrbit.xSpeed);
        Assert.Equal(250f, rig.Camera.GetComponent<CameraController>().mouseOrbit.ySpeed);
        Assert.Equal(1, QualitySettings.GetQualityLevel());
        Assert.Equal(1, PlayerPrefs.GetInt("Graphics"));
        Assert.Equal(2, PlayerPrefs.GetInt("Sensitivity"));
        // Music_Check toggles: the first click turns music off, mutes the ambient source and hides
        // the misc music, and the second click restores them.
        Assert.Equal(0, data.Music_Enabled);
        Assert.True(music.mute);
        Assert.False(misc.Misc_Music.activeSelf);
        Assert.False(music_box.Check_Icon.activeSelf);
        // The read defaults to 1, so the check passes only if a 0 was actually saved.
        Assert.Equal(0, PlayerPrefs.GetInt("Tutorial_Enabled", 1));
        Assert.False(tutorial_box.Check_Icon.activeSelf);
        Assert.Equal(Unselected, shown[0].GetComponent<Image>().color);
        Assert.Equal(Unselected, shown[1].GetComponent<Image>().color);
        Assert.Equal(Selected, shown[2].GetComponent<Image>().color);

        music_box.Music_Check();
        Host.Step(5);

        Assert.False(music.mute);
        Assert.True(misc.Misc_Music.activeSelf);
    }

    [Fact]
    public void Option_5_leaves_the_value_and_saves_it_again()
    {
        PlayerPrefs.SetInt("Sensitivity", 1);
        PlayerPrefs.SetInt("Graphics", 2);
        GameData data = World.Menu();
        UIButton sensitivity = World.Button("Sensitivity_5");
        sensitivity.Which_Sensitivity_Option = 5;
        UIButton graphics = World.Button("Graphics_5");
        graphics.Which_Graphics_Option = 5;
        Host.Step();
        // Prefs are wiped after the start, so the asserts show option 5 writing back the values
        // GameData already held, 1 and 2.
        PlayerPrefs.DeleteAll();

        sensitivity.SensitivityOption();
        graphics.GraphicsOption();

        Assert.Equal(1, data.Sensitivity);
        Assert.Equal(1, PlayerPrefs.GetInt("Sensitivity"));
        Assert.Equal(2, data.Graphics);
        Assert.Equal(2, PlayerPrefs.GetInt("Graphics"));
        Assert.Equal(2, QualitySettings.GetQualityLevel());
    }
}
