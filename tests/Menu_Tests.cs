/*
 * Drives the menu flow through UIButton handlers and simulated key presses on a stepped scene
 * host. After each action it checks canvas visibility, Time.timeScale and the active scene. Each
 * test builds its canvases as bare GameObjects with Canvas and links them through Button, so each
 * button knows the canvas it sits on and the one it leads to. The test then steps once so the new
 * objects get a frame before a handler is called. Escape gives one full press and release over two
 * frames, and the pause and back-button checks rely on that.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Menus, play, pause and the back buttons.</summary>
public class Menu_Tests : Scene_Test
{
    /// <summary>
    /// A canvas here is only an empty GameObject in the given state; the tests read activeSelf,
    /// which reflects its own flag alone.
    /// </summary>
    static GameObject Canvas(string name, bool active)
    {
        var canvas = new GameObject(name);
        canvas.SetActive(active);
        return canvas;
    }

    /// <summary>
    /// The button is parented under this_canvas with worldPositionStays false, and the two canvases
    /// it records are the pair the switch, pause and back handlers are expected to toggle.
    /// </summary>
    static UIButton Button(string name, GameObject this_canvas, GameObject next_canvas)
    {
        UIButton button = World.Button(name);
        button.transform.SetParent(this_canvas.transform, false);
        button.This_Canvas = this_canvas;
        button.Next_Canvas = next_canvas;
        return button;
    }

    /// <summary>
    /// Escape is held for one step and released for the next, so the key is seen for a single frame
    /// before the caller checks the result.
    /// </summary>
    static void Escape()
    {
        Host.Hold_Key(KeyCode.Escape);
        Host.Step();
        Host.Release_Key(KeyCode.Escape);
        Host.Step();
    }

    [Fact]
    public void Pause_freezes_the_game_and_continue_or_escape_resume_it()
    {
        World.Menu();
        GameObject in_game = Canvas("InGame_Canvas", true), paused = Canvas("Pause_Canvas", false);
        UIButton pause = Button("Pause_Button", in_game, paused);
        UIButton resume = Button("Continue_Button", paused, in_game);
        // Only this button carries the continue flag; with it set, the test expects Escape on the
        // pause canvas to resume play too.
        resume.isContinueButton = true;
        var tracker = World.Add<PauseTracker>("Pause_Tracker");
        tracker.Pause_Canvas = paused;
        // One step lets the buttons and the tracker run once before Pause is called.
        Host.Step();

        pause.Pause();
        Host.Step();
        // Pausing must stop time at scale 0 and swap the in-game canvas for the pause canvas.
        Assert.Equal(0f, Time.timeScale);
        Assert.True(paused.activeSelf);
        Assert.False(in_game.activeSelf);
        Assert.True(tracker.WasPaused);

        Escape();
        Assert.Equal(1f, Time.timeScale);
        Assert.True(in_game.activeSelf);
        Assert.False(paused.activeSelf);
        // Right after resuming, the tracker still reports paused; it clears only after about half
        // a second of run time.
        Assert.True(tracker.WasPaused);
        Host.Run(0.5f);
        Assert.False(tracker.WasPaused);

        // Pause and Continue in the same frame, with no step between, must still end at scale 1
        // with the in-game canvas shown.
        pause.Pause();
        resume.Continue();
        Assert.Equal(1f, Time.timeScale);
        Assert.True(in_game.activeSelf);
    }

    [Fact]
    public void Restart_and_main_menu_from_pause_load_their_scene_unfrozen()
    {
        World.Menu();
        GameObject paused = Canvas("Pause_Canvas", true);
        // Each load button gets its own new, inactive loading canvas, so the check on MainMenu's
        // canvas cannot be satisfied by Restart.
        UIButton restart = Button("Restart_Button", paused, Canvas("Loading_Canvas", false));
        UIButton main_menu = Button("MainMenu_Button", paused, Canvas("Loading_Canvas", false));
        Host.Step();
        // Time is frozen before each load, so a scale of 1 afterwards shows that the load itself
        // unfroze the game.
        Time.timeScale = 0;

        restart.Restart();
        Assert.Equal("Game", SceneManager.GetActiveScene().name);
        Assert.Equal(1f, Time.timeScale);
        Time.timeScale = 0;
        main_menu.MainMenu();
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(main_menu.Next_Canvas.activeSelf);
    }

    [Fact]
    public void Play_with_skin_power_and_playable_1_owned_loads_the_game()
    {
        // The three starter items are marked owned in prefs before World.Menu builds the menu, so
        // Play finds them.
        foreach (string item in new[] { "Player_Skin_1", "Super_Power_1", "Playable_1" }) PlayerPrefs.SetInt(item + "_Owned", 1);
        World.Menu();
        UIButton play = Button("Play_Button", Canvas("MainMenu_Canvas", true), Canvas("Loading_Canvas", false));
        Host.Step();

        play.PlayGame();

        Assert.Equal("Game", SceneManager.GetActiveScene().name);
        Assert.True(play.Next_Canvas.activeSelf);
    }

    [Fact]
    public void Play_without_the_starter_items_starts_the_play_tutorial()
    {
        // Only the skin is owned, so the power and playable starters are missing and Play must not
        // load a scene.
        PlayerPrefs.SetInt("Player_Skin_1_Owned", 1);
        World.Menu();
        PlayTutorial tutorial = World.Wire(World.Add<PlayTutorial>("Play_Tutorial_Object"));
        // The arrow is hidden first, so seeing it active afterwards shows that the tutorial turned
        // it on.
        tutorial.Tutorial_2_Arrows[0].SetActive(false);
        UIButton play = Button("Play_Button", Canvas("MainMenu_Canvas", true), Canvas("Loading_Canvas", false));
        Host.Step();

        play.PlayGame();
        Host.Step();

        // The active scene name stays empty: no scene was loaded and the loading canvas stays off.
        Assert.Equal("", SceneManager.GetActiveScene().name);
        Assert.False(play.Next_Canvas.activeSelf);
        Assert.True(tutorial.Play_Tutorial_Started);
        Assert.True(tutorial.Tutorial_2_Arrows[0].activeSelf);
    }

    [Fact]
    public void Switching_menus_moves_the_backgrounds_and_escape_goes_back()
    {
        World.Menu();
        GameObject main_menu = Canvas("MainMenu_Canvas", true), characters = Canvas("Character_Canvas", false);
        GameObject options = Canvas("Options_Canvas", false);
        var tracker = World.Add<CanvasTracker>("Character_Canvas_Management");
        // The character canvas reports its on or off state to the tracker, which the background
        // display also points at.
        characters.AddComponent<CanvasSender>().Canvas_Management = tracker.gameObject;
        var background = World.Add<BackgroundDisplay>("Background_Display");
        background.MainMenu_Canvas = main_menu;
        background.Character_Canvas_Management = tracker.gameObject;
        World.Wire(background);
        UIButton open = Button("Characters_Button", main_menu, characters);
        UIButton back = Button("Back_Button", characters, main_menu);
        back.isBackButton = true;
        UIButton add = Button("Options_Button", main_menu, options);
        Host.Step();
        Assert.True(background.MainMenu_Background.activeSelf);

        open.MenuSwitch();
        Host.Step(2);
        Assert.True(characters.activeSelf);
        Assert.False(main_menu.activeSelf);
        Assert.True(tracker.Canvas_On);
        // While the character canvas is on, both the main menu and the blank backgrounds are off.
        Assert.False(background.MainMenu_Background.activeSelf);
        Assert.False(background.Blank_Background.activeSelf);

        // Escape on the character canvas acts like its back button, returning to the main menu and
        // turning both backgrounds on again.
        Escape();
        Assert.True(main_menu.activeSelf);
        Assert.False(characters.activeSelf);
        Assert.False(tracker.Canvas_On);
        Assert.True(background.MainMenu_Background.activeSelf);
        Assert.True(background.Blank_Background.activeSelf);

        // MenuAdd opens the options canvas on top of the main menu instead of replacing it.
        add.MenuAdd();
        Assert.True(options.activeSelf);
        Assert.True(main_menu.activeSelf);
        // Exit on the back button ends with an application quit, which the test reads from
        // Quit_Called.
        back.Exit();
        Assert.True(Application.Quit_Called);
    }

    [Fact]
    public void The_intro_start_game_event_loads_the_main_menu()
    {
        var intro = World.Add<IntroBegin>("Intro");
        Host.Step();

        // The method is reached by name through SendMessage, as an event on the intro object would
        // call it.
        intro.SendMessage("StartGame");

        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Escape_on_the_super_power_canvas_while_buying_is_open_does_nothing()
    {
        World.Menu();
        GameObject main_menu = Canvas("MainMenu_Canvas", false), powers = Canvas("Super_Powers_Canvas", true);
        GameObject buying = Canvas("Buying_Super_Power_Canvas", true);
        var tracker = World.Add<CanvasTracker>("Buying_Super_Powers");
        buying.AddComponent<CanvasSender>().Canvas_Management = tracker.gameObject;
        UIButton back = Button("Back_Button", powers, main_menu);
        // With both flags set, the back button consults the buying tracker before leaving the
        // super power canvas.
        back.isBackButton = back.isSuperPowersCanvas = true;
        back.Buying_Super_Powers = tracker.gameObject;
        // Two steps let the active buying canvas report itself to the tracker.
        Host.Step(2);

        // While buying is open, Escape leaves both canvases as they were.
        Escape();
        Assert.True(powers.activeSelf);
        Assert.False(main_menu.activeSelf);

        // Hiding the buying canvas and stepping once updates the tracker, after which Escape does
        // go back to the main menu.
        buying.SetActive(false);
        Host.Step();
        Escape();
        Assert.False(powers.activeSelf);
        Assert.True(main_menu.activeSelf);
    }
}
