/*
 * Checks that UIButton.WearItem puts on owned items. Wearing skin 2 and playable 3 saves
 * Current_Skin and Current_Playable, and swaps the entries' wear buttons for wearing labels.
 * SkinManager, PlayableManager and FP_Playable then show the matching item. Item numbers start at
 * 1 while the arrays start at 0, so skin 2 is Player_Skins[1] and playable 3 is index 2. A second
 * test shows that skin 0 leaves the renderer's material as the scene set it.
 */
using UnityEngine;
using Xunit;

/// <summary>UIButton.WearItem puts on an owned skin or playable.</summary>
public class Wear_Tests : Scene_Test
{
    static SkinManager Skin_Manager(string name, bool on_player_mesh)
    {
        // The Renderer sits next to the SkinManager. When isPlayerLand is set, the skin is
        // expected on Player_Mesh's renderer instead, as the first test asserts.
        var manager = new GameObject(name, typeof(Renderer), typeof(SkinManager)).GetComponent<SkinManager>();
        manager.isPlayerLand = on_player_mesh;
        manager.Player_Mesh = new GameObject("Player_Mesh", typeof(Renderer));
        return World.Wire(manager);
    }

    [Fact]
    public void Wearing_skin_2_and_playable_3_shows_them_on_the_entries_and_the_player()
    {
        // Ownership is written before World.Menu builds the save object, so both items can be
        // worn.
        PlayerPrefs.SetInt("Player_Skin_2_Owned", 1);
        PlayerPrefs.SetInt("Playable_3_Owned", 1);
        GameData data = World.Menu();
        CharacterBoughtDisplay skin_entry = Menu_Helpers.Entry("skin", 2);
        CharacterBoughtDisplay playable_entry = Menu_Helpers.Entry("playable", 3);
        UIButton wear_skin = Menu_Helpers.Item_Button("Wear_Skin_2", "skin", 2);
        UIButton wear_playable = Menu_Helpers.Item_Button("Wear_Playable_3", "playable", 3);
        SkinManager own = Skin_Manager("Player_Body", false);
        SkinManager land = Skin_Manager("Player_Land_Body", true);
        Player_Rig rig = World.Player();
        var playables = World.Add<PlayableManager>("Playable_Manager");
        playables.Player_Controller = rig.Player;
        World.Wire(playables);
        // FP_Playable's wired meshes are the first-person models the last asserts read.
        FP_Playable first_person = World.Wire(World.Add<FP_Playable>("FP_Playable"));
        Host.Step(5);
        Assert.True(skin_entry.Wear_Button.activeSelf);

        wear_skin.WearItem();
        wear_playable.WearItem();
        Host.Step(5);

        Assert.Equal(2, data.Current_Skin);
        Assert.Equal(3, data.Current_Playable);
        Assert.Equal(2, PlayerPrefs.GetInt("Current_Skin"));
        Assert.Equal(3, PlayerPrefs.GetInt("Current_Playable"));
        Assert.True(skin_entry.Wearing_Label.activeSelf);
        Assert.False(skin_entry.Wear_Button.activeSelf);
        Assert.True(playable_entry.Wearing_Label.activeSelf);
        Assert.Same(own.Player_Skins[1], own.GetComponent<Renderer>().material);
        Assert.Same(land.Player_Skins[1], land.Player_Mesh.GetComponent<Renderer>().material);
        Assert.True(playables.Playable_Models[2].activeSelf);
        Assert.False(playables.Playable_Models[0].activeSelf);
        Assert.Same(playables.Playable_Avatars[2], rig.Animator.avatar);
        Assert.True(first_person.FP_Playable_Meshes[2].activeSelf);
        Assert.False(first_person.FP_Playable_Meshes[0].activeSelf);
        // One Wear_Sound is expected for each WearItem call.
        Assert.Equal(2, World.Played("Wear_Sound"));
    }

    [Fact]
    public void Skin_0_matches_no_block_and_leaves_the_material()
    {
        PlayerPrefs.SetInt("Current_Skin", 0);
        World.Menu();
        SkinManager own = Skin_Manager("Player_Body", false);
        // A named material that the SkinManager would replace for a real skin; with skin 0 the
        // very same instance must remain after five frames.
        var scene_material = new Material { name = "Scene_Material" };
        own.GetComponent<Renderer>().material = scene_material;

        Host.Step(5);

        Assert.Same(scene_material, own.GetComponent<Renderer>().material);
    }
}
