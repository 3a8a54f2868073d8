/*
 * These tests play the boss fight from full respect to its end. Start_Game builds the world with
 * Respect at 100 in PlayerPrefs and fills the zone's boss slots. Each test then moves the player
 * with World.Trigger and advances the scene by frames (Host.Step) or by time (Host.Run). The
 * checks read GameData fields and the PlayerPrefs keys that hold the same values. The first test
 * walks the whole dialog. The other two set Fighting_Boss and Mission_Activator directly, which is
 * the state the dialog leaves behind.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>At full respect the police station's dialog starts the boss fight.</summary>
public class Boss_Tests : Scene_Test
{
    /// <summary>
    /// Start_Game sets these fields again on every call, and the test methods read them after it
    /// returns.
    /// </summary>
    GameData Data;
    Player_Rig Rig;
    AbilityDisplay Canvas;
    MissionSystem Zone;

    /// <summary>The game at full respect with Which_Boss set: the boss arrow, the objective parts,
    /// the crowd, the police station and one mission zone whose boss slots hold one boss each.</summary>
    void Start_Game(int boss)
    {
        // Respect is set before World.Menu() builds the game data, so the respect is already in
        // place for the first frame.
        PlayerPrefs.SetFloat("Respect", 100);
        Data = World.Menu();
        World.Mission_UI();
        Rig = World.Player();
        Canvas = World.InGame_Canvas(Rig);
        Zone = World.Mission_Zone(World.Thug_Mission_Prefab(), Vector3.zero);
        // Slot i holds a mission named Boss_Mission_(i+1). For boss 9, the clone is made from slot
        // 8 and named "Boss_Mission_9(Clone)", as the check further down expects. Every slot
        // spawns at (0,0,40) with Boss_Mission set on its ThugManager.
        for (int i = 0; i < 11; i++)
        {
            Zone.Boss_Missions[i] = World.Thug_Mission_Prefab(new Vector3(0, 0, 40));
            Zone.Boss_Missions[i].name = "Boss_Mission_" + (i + 1);
            Zone.Boss_Missions[i].GetComponent<ThugManager>().Boss_Mission = true;
        }
        // Which_Boss is set only after the first step, so the boss the test picks is the value
        // present on later frames.
        Host.Step();
        Data.Which_Boss = boss;
    }

    /// <summary>The station's dialog: the hero's line, then the police's, then the final switch.</summary>
    UIButton Station_Dialog(out Text police_line)
    {
        // This is the police side of the dialog: Which_Character 2 and a Text whose line must name
        // the boss. The canvas starts inactive, so only the Next button brings it up.
        var police = new GameObject("Dialog_Canvas_2", typeof(RandomDialog)).GetComponent<RandomDialog>();
        police.Which_Character = 2;
        World.Wire(police);
        police.gameObject.SetActive(false);
        police_line = police.Dialog_Speech;
        // The test finds this button later by its name with GameObject.Find, so the name must stay
        // "Dialog_Next".
        UIButton next = World.Button("Dialog_Next");
        next.This_Canvas = Canvas.Dialog_Canvas_1;
        next.Next_Canvas = police.gameObject;
        UIButton final = World.Button("Dialog_Final");
        final.This_Canvas = police.gameObject;
        final.InGame_Canvas = Canvas.gameObject;
        return final;
    }

    [Fact]
    public void The_station_dialog_starts_the_fight_and_beating_the_boss_wins_its_achievement()
    {
        Start_Game(boss: 9);
        var arrow = World.Wire(World.Add<BossTarget>("Boss_Target"));
        arrow.InGame_Canvas = Canvas.gameObject;
        var parts = World.Wire(World.Add<BossObjectiveDisplay>("Boss_Objective_Display"));
        var crowd = World.Wire(World.Add<CivilizationManager>("Civilization_Manager"));
        var station = World.Wire(World.Add<BossObjective>("Police_Station"));
        UIButton final = Station_Dialog(out Text police_line);
        // At full respect, half a second is enough for the boss arrow and the first objective part
        // to show and for the crowd to be hidden.
        Host.Run(0.5f);
        Assert.True(arrow.Boss_Arrow_Target.activeSelf);
        Assert.True(parts.Objective_Parts[0].activeSelf);
        Assert.False(crowd.Civilization.activeSelf);

        // When the player's detector enters the station, the hero's canvas (Dialog_Canvas_1)
        // opens. Dialog_Switch then swaps it for the police canvas.
        World.Trigger(station, "OnTriggerEnter", Rig.Player_Detect);
        Host.Step();
        Assert.True(Canvas.Dialog_Canvas_1.activeSelf);
        GameObject.Find("Dialog_Next").GetComponent<UIButton>().Dialog_Switch();
        Host.Step(2);
        Assert.Contains("Boss 9", police_line.text);
        final.Final_Dialog_Switch();
        Assert.True(Data.Fighting_Boss);

        // The zone becomes the boss's once its activator wins the roll.
        Host.Run(1);
        Assert.Equal(Zone.Mission_Activator, Data.Mission_Activator);
        Assert.True(Zone.gameObject.activeSelf);
        Assert.False(parts.Objective_Parts[0].activeSelf);
        World.Trigger(Zone, "OnTriggerEnter", Rig.Player_Detect);
        Host.Step(3);
        // Entering the zone takes three steps to spawn the clone. Unity-style instantiation adds
        // the "(Clone)" suffix to the slot's name.
        Assert.Equal("Boss_Mission_9(Clone)", Zone.Mission_Clone.name);
        CriminalAI boss = World.Criminals(Zone)[0];
        // Enemy_Hit is raised on ten frames in a row, and the checks after this loop expect the
        // boss to be beaten by then.
        for (int i = 0; i < 10; i++)
        {
            boss.Enemy_Hit = true;
            Host.Step();
        }

        Host.Step();
        // has_Achievement_2 is set alongside the boss's own card. For boss 9 that card is Cards[8]
        // = 12.
        Assert.Equal(1, Data.has_Achievement_2);
        Assert.Equal(1, Data.has_Achievement_12);
        Assert.Equal(1, PlayerPrefs.GetInt("has_Achievement_12"));
        // Winning resets respect to 0 both in GameData and in PlayerPrefs, ends the fight and
        // clears the activator. It also rolls a new Which_Boss, which must fall in 1 to 11
        // inclusive.
        Assert.Equal(0f, Data.Respect);
        Assert.Equal(0f, PlayerPrefs.GetFloat("Respect"));
        Assert.False(Data.Fighting_Boss);
        Assert.Null(Data.Mission_Activator);
        Assert.InRange(Data.Which_Boss, 1, 11);
    }

    // The achievement card of each boss, 1 to 11.
    static readonly int[] Cards = { 3, 4, 5, 6, 7, 8, 9, 10, 12, 11, 13 };

    [Fact]
    public void Every_boss_from_1_to_11_has_its_achievement_card()
    {
        for (int which = 1; which <= 11; which++)
        {
            Host.Reset();
            Start_Game(boss: which);
            // These two assignments skip the dialog and the activator roll by setting the state
            // that the first test reaches through them.
            Data.Fighting_Boss = true;
            Data.Mission_Activator = Zone.Mission_Activator;
            Host.Step();
            World.Trigger(Zone, "OnTriggerEnter", Rig.Player_Detect);
            Host.Step(3);
            // Setting the health to zero stands in for the hits. Two steps are enough for the
            // death and the award to be recorded.
            World.Criminals(Zone)[0].Enemy_Health = 0;
            Host.Step(2);

            // For example, which = 10 reads Cards[9] = 11, so the key checked is
            // "has_Achievement_11".
            Assert.Equal(1, PlayerPrefs.GetInt("has_Achievement_" + Cards[which - 1]));
        }
    }

    [Fact]
    public void Leaving_the_boss_zone_until_the_countdown_ends_loses_the_respect_and_no_achievement()
    {
        Start_Game(boss: 4);
        Data.Fighting_Boss = true;
        Data.Mission_Activator = Zone.Mission_Activator;
        Host.Step();
        World.Trigger(Zone, "OnTriggerEnter", Rig.Player_Detect);
        Host.Step(3);

        // The player leaves the zone, and the test waits just past 15 seconds. By then the clone
        // is gone and respect is lost. Neither the general card 2 nor boss 4's card (Cards[3] = 6)
        // is awarded.
        World.Trigger(Zone, "OnTriggerExit", Rig.Player_Detect);
        Host.Run(15.1f);

        Assert.Null(Zone.Mission_Clone);
        Assert.Equal(0f, Data.Respect);
        Assert.Equal(0f, PlayerPrefs.GetFloat("Respect"));
        Assert.False(Data.Fighting_Boss);
        Assert.Equal(0, Data.has_Achievement_2);
        Assert.Equal(0, Data.has_Achievement_6);
    }
}
