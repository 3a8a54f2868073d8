// Does Unity's part for the main menu: builds its objects from the game's scripts as the scene
// would, steps frames and taps buttons by calling their handlers, and prints what the scripts show.
// Saves go to example.prefs.txt, so a second run starts from the first run's saves.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// This comes before GameData is built, so the values it reads back are the ones saved in this file
// on an earlier run.
Host.Use_Prefs_File("example.prefs.txt");

// The object is named Game_Data_Save because scripts such as IAPManager and CriminalAI find it by
// that name.
GameData data = new GameObject("Game_Data_Save", typeof(GameData)).GetComponent<GameData>();
// A randomly picked Which_Boss falls between 1 and 11, and Boss_Names[Which_Boss - 1] is read, so
// all 11 names are needed.
data.Boss_Names = new[] { "Boss 1", "Boss 2", "Boss 3", "Boss 4", "Boss 5", "Boss 6", "Boss 7", "Boss 8", "Boss 9", "Boss 10", "Boss 11" };
foreach (string sound in new[] { "Select_Sound", "Buy_Sound", "Wear_Sound" })
    new GameObject(sound, typeof(AudioSource));

// Passing false to SetParent keeps the child's local position, rotation and scale as created
// instead of preserving its world placement.
GameObject Child(GameObject parent, string name, params Type[] components)
{
    var go = new GameObject(name, components);
    go.transform.SetParent(parent.transform, false);
    return go;
}
// Names the children with a suffix, e.g. count 5 gives Buying_Part_0 through Buying_Part_4.
GameObject[] Parts(GameObject parent, string name, int count)
{
    var parts = new GameObject[count];
    for (int i = 0; i < count; i++) parts[i] = Child(parent, name + "_" + i);
    return parts;
}
// Every button made here acts on player skin 1 through GameData.
UIButton Button(GameObject parent, string name)
{
    var button = Child(parent, name, typeof(UIButton)).GetComponent<UIButton>();
    button.Using_Game_Data = true;
    button.isPlayerSkins = true;
    button.Which_Skin = 1;
    return button;
}

var main_menu = new GameObject("MainMenu_Canvas");
var coins = Child(main_menu, "SpiderCoins_Text", typeof(RectTransform), typeof(Text), typeof(SpiderCoinsDisplay)).GetComponent<Text>();

// The shop entry for skin 1, which is free.
var entry = Child(main_menu, "Skin_1_Entry", typeof(CharacterBoughtDisplay)).GetComponent<CharacterBoughtDisplay>();
entry.Player_Skins = true;
entry.Which_Skin = 1;
entry.isFree = true;
entry.Buying_Parts = Parts(entry.gameObject, "Buying_Part", 5);
entry.Wearing_Label = Child(entry.gameObject, "Wearing_Label");
UIButton get_free = Button(entry.gameObject, "Get_Free_Button");
get_free.Originally_Free = true;
entry.Free_Button = get_free.gameObject;
UIButton wear = Button(entry.gameObject, "Wear_Button");
entry.Wear_Button = wear.gameObject;

// The Play button, and the tutorial it starts while skin 1, power 1 or playable 1 is missing.
var tutorial = new GameObject("Play_Tutorial_Object", typeof(PlayTutorial)).GetComponent<PlayTutorial>();
tutorial.Play_Tutorial_Arrows = Parts(main_menu, "Play_Tutorial_Arrow", 4);
tutorial.Return_Tutorial_Arrows = Parts(main_menu, "Return_Tutorial_Arrow", 7);
tutorial.Tutorial_1_Arrows = Parts(main_menu, "Skin_Arrow", 3);
tutorial.Tutorial_2_Arrows = Parts(main_menu, "Power_Arrow", 2);
tutorial.Tutorial_3_Arrows = Parts(main_menu, "Playable_Arrow", 2);
// Hiding each tutorial's first arrow first means that seeing it on at the end shows PlayTutorial
// turned it on.
foreach (GameObject arrow in new[] { tutorial.Tutorial_1_Arrows[0], tutorial.Tutorial_2_Arrows[0], tutorial.Tutorial_3_Arrows[0] })
    arrow.SetActive(false);
UIButton play = Child(main_menu, "Play_Button", typeof(UIButton)).GetComponent<UIButton>();
play.Using_Game_Data = true;
play.This_Canvas = main_menu;
play.Next_Canvas = new GameObject("Loading_Canvas");
play.Next_Canvas.SetActive(false);

void Show(string after)
{
    // Ten frames let the scripts' updates bring the coin text and the entry's objects up to date
    // before they are read.
    Host.Step(10);
    // The checks run in order and the first active object wins; if none is active, the entry shows
    // "nothing".
    string shown = entry.Free_Button.activeSelf ? "Get free" : entry.Wear_Button.activeSelf ? "Wear" : entry.Wearing_Label.activeSelf ? "Wearing" : "nothing";
    Console.WriteLine(after + ": coins " + coins.text + ", skin 1 owned " + data.Player_Skin_1_Owned + ", worn skin " + data.Current_Skin + ", entry shows " + shown);
}

Show("Start");
get_free.GetItemFree();
Show("Tapped get skin 1 free");
wear.WearItem();
Show("Tapped wear");
play.PlayGame();
// The frames after the tap let either the scene change or the tutorial arrows take effect before
// they are checked.
Host.Step(10);
if (SceneManager.GetActiveScene().name == "Game")
    Console.WriteLine("Tapped Play: scene Game loaded");
else
    Console.WriteLine("Tapped Play: tutorial arrows show skin " + tutorial.Tutorial_1_Arrows[0].activeSelf + ", power " + tutorial.Tutorial_2_Arrows[0].activeSelf + ", playable " + tutorial.Tutorial_3_Arrows[0].activeSelf);
