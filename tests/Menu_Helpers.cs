using UnityEngine;

/// <summary>The shop's parts as the character canvas holds them, for the menu tests.</summary>
public static class Menu_Helpers
{
    /// <summary>A button for one skin, super power or playable ("skin", "power", "playable").</summary>
    public static UIButton Item_Button(string name, string kind, int which)
    {
        UIButton button = World.Button(name);
        button.isPlayerSkins = kind == "skin";
        button.isSuperPowers = kind == "power";
        button.isPlayables = kind == "playable";
        button.Which_Skin = button.Which_Super_Power = button.Which_Playable = which;
        return button;
    }

    /// <summary>A shop entry for one skin or playable: its display, buying parts, wear controls
    /// and the free button.</summary>
    public static CharacterBoughtDisplay Entry(string kind, int which)
    {
        var entry = World.Add<CharacterBoughtDisplay>(kind + "_" + which + "_Entry");
        entry.Player_Skins = kind == "skin";
        entry.Playables = kind == "playable";
        entry.Which_Skin = entry.Which_Playable = which;
        entry.Free_Button = World.Child(entry.gameObject, "Free_Button");
        return World.Wire(entry);
    }
}
