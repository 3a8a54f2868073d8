/*
 * Plays missions end to end. Start_Game builds the menu data, mission UI, player rig and in-game
 * canvas. Zone places a mission zone and forces its activator's display roll, and Running walks
 * the player into a zone and steps until the mission has spawned. Tests then act on what the
 * mission spawned, through Spawned or World.Criminals. They check rewards in GameData and
 * PlayerPrefs, the mission message text and whether the zone's Mission_Clone is gone. Start_Game
 * must run first in every test because the fields come from it.
 */
using UnityEngine;
using Xunit;

/// <summary>Mission zones, their missions, wins and failures.</summary>
public class Mission_Tests : Scene_Test
{
    /// <summary>
    /// Set by Start_Game; the helpers and assertions below read them after it.
    /// </summary>
    GameData Data;
    Player_Rig Rig;
    AbilityDisplay Canvas;

    void Start_Game()
    {
        Data = World.Menu();
        World.Mission_UI();
        Rig = World.Player();
        Canvas = World.InGame_Canvas(Rig);
    }

    /// <summary>A zone whose activator rolled the given chance on its start.</summary>
    MissionSystem Zone(GameObject mission, Vector3 position, int roll = 1)
    {
        // Stepping before the assignment lets the start roll happen first, so the forced chance
        // replaces it; the second step lets the zone act on that value, with 0 keeping it hidden
        // as the last test shows.
        MissionSystem zone = World.Mission_Zone(mission, position);
        Host.Step();
        zone.Mission_Activator.GetComponent<MissionActivation>().Mission_Display_Chance = roll;
        Host.Step();
        return zone;
    }

    /// <summary>The player inside a zone at the origin, with its mission running.</summary>
    MissionSystem Running(GameObject mission)
    {
        MissionSystem zone = Zone(mission, Vector3.zero);
        // Entering the trigger with the rig's detector starts the mission, and three steps pass
        // before callers look at Mission_Clone.
        World.Trigger(zone, "OnTriggerEnter", Rig.Player_Detect);
        Host.Step(3);
        return zone;
    }

    /// <summary>What the mission's spawner of that name spawned.</summary>
    static GameObject Spawned(MissionSystem zone, string spawner)
    {
        // Only direct children of the mission clone are searched; the result is null when no
        // spawner has that name.
        foreach (Transform child in zone.Mission_Clone.transform)
            if (child.name == spawner) return child.GetComponent<EntitySpawner>().Entity_Clone;
        return null;
    }

    static void Beat(CriminalAI criminal)
    {
        // A hit is flagged on ten consecutive steps, so the criminal handles it once per frame.
        for (int i = 0; i < 10; i++)
        {
            criminal.Enemy_Hit = true;
            Host.Step();
        }
    }

    [Fact]
    public void Beating_every_criminal_wins_respect_coins_and_health_and_lets_another_zone_run()
    {
        Start_Game();
        // The criminals start far off, so they do not reach the player during the fight.
        MissionSystem zone = Zone(World.Thug_Mission_Prefab(new Vector3(0, 0, 40), new Vector3(5, 0, 40)), Vector3.zero);
        // A second zone far away, which must stay hidden while the first mission runs.
        MissionSystem other = Zone(World.Thug_Mission_Prefab(new Vector3(0, 0, 40)), new Vector3(300, 0, 0));
        Assert.True(zone.gameObject.activeSelf);

        World.Trigger(zone, "OnTriggerEnter", Rig.Player_Detect);
        Host.Step(3);
        Assert.Equal("Beat the thugs", GameObject.Find("Mission_Message_UI").GetComponent<MissionMessage>().Mission_Text.text);
        // While one mission runs, no other zone shows.
        Assert.False(other.gameObject.activeSelf);
        // Health is set below full, so the win adds health, taking 80 to 95, and the coins are not
        // doubled as they are at full health.
        Rig.Get<PlayerHealth>().Health = 80;
        foreach (CriminalAI criminal in World.Criminals(zone)) Beat(criminal);
        Host.Step();

        // Respect and coins fall within a range, so only bounds are checked, and the saved prefs
        // must equal the values in memory.
        Assert.InRange(Data.Respect, 9, 14);
        Assert.Equal(Data.Respect, PlayerPrefs.GetFloat("Respect"));
        Assert.InRange(Data.SpiderCoins, 3, 4);
        Assert.Equal(Data.SpiderCoins, PlayerPrefs.GetInt("SpiderCoins"));
        Assert.Equal("+" + Data.SpiderCoins, GameObject.Find("SpiderCoins_Add_UI").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal(95f, Rig.Get<PlayerHealth>().Health);
        Assert.Equal("Thugs beaten", GameObject.Find("Mission_Message_UI").GetComponent<MissionMessage>().Mission_Text.text);
        Assert.Equal(1, World.Played("Success_Sound"));
        // A won mission removes its clone.
        Assert.Null(zone.Mission_Clone);

        // Once the finish has gone round, the other zone may show again.
        Host.Run(1);
        Assert.Null(Data.Current_Mission);
        // The other zone's roll is forced again, since it stayed hidden during the first mission.
        other.Mission_Activator.GetComponent<MissionActivation>().Mission_Display_Chance = 1;
        Host.Step();
        Assert.True(other.gameObject.activeSelf);
        World.Trigger(other, "OnTriggerEnter", Rig.Player_Detect);
        Host.Step(2);
        Assert.NotNull(other.Mission_Clone);
    }

    [Fact]
    public void A_win_at_full_health_doubles_the_coins()
    {
        Start_Game();
        MissionSystem zone = Running(World.Thug_Mission_Prefab(new Vector3(0, 0, 40)));
        Beat(World.Criminals(zone)[0]);
        Host.Step();

        // At full health the coin award, 3 or 4 in the first test, doubles to 6 or 8, and the
        // Perfect_Display animation plays.
        Assert.Contains(Data.SpiderCoins, new[] { 6, 8 });
        Assert.Equal("Perfect_Display", GameObject.Find("Perfect_UI").GetComponent<Animation>().Playing);
    }

    [Fact]
    public void Leaving_the_zone_counts_down_15_seconds_and_fails_the_mission()
    {
        Start_Game();
        MissionSystem zone = Running(World.Thug_Mission_Prefab(new Vector3(0, 0, 40)));

        // Leaving starts the boundary countdown; after 14 s one second is left and the mission
        // still exists.
        World.Trigger(zone, "OnTriggerExit", Rig.Player_Detect);
        Host.Run(14);
        Assert.NotNull(zone.Mission_Clone);
        Assert.True(zone.Boundary_Canvas.activeSelf);
        Assert.Equal("You have 1 seconds to get back to your mission.", zone.Boundary_Message.text);
        // The extra 0.1 s passes the 15 s limit, which fails the mission and grants no respect.
        Host.Run(1.1f);

        Assert.Null(zone.Mission_Clone);
        Assert.False(zone.Boundary_Canvas.activeSelf);
        Assert.Equal("Mission Failed", GameObject.Find("Mission_Message_UI").GetComponent<MissionMessage>().Mission_Text.text);
        Assert.Equal(0f, Data.Respect);
    }

    [Fact]
    public void Freeing_the_hostage_with_T_wins_the_mission()
    {
        Start_Game();
        // The hostage is made a prefab and wired to the in-game canvas and mission manager before
        // the spawner clones it.
        GameObject hostage = Host.Prefab(new GameObject("Hostage", typeof(HostageSystem)));
        World.Wire(hostage.GetComponent<HostageSystem>(), "InGame_Canvas", "Mission_Manager");
        GameObject mission = World.Thug_Mission_Prefab();
        EntitySpawner spawner = World.Child(mission, "Hostage_Spawner", typeof(EntitySpawner)).GetComponent<EntitySpawner>();
        spawner.Mission_Manager = mission;
        spawner.Entity_Types = new[] { hostage };
        spawner.Max_Entity_Type = 1;
        spawner.isHostage = true;
        // There is a single criminal, and the test expects the win from freeing the hostage
        // without beating it.
        mission.GetComponent<ThugManager>().Criminal_Amount = 1;
        MissionSystem zone = Running(mission);

        HostageSystem held = Spawned(zone, "Hostage_Spawner").GetComponent<HostageSystem>();
        // A stay without T only shows the hostage button; the stay with T held frees the hostage.
        World.Trigger(held, "OnTriggerStay", Rig.Player_Detect);
        Assert.True(Canvas.Hostage_Button.activeSelf);
        Host.Hold_Key(KeyCode.T);
        World.Trigger(held, "OnTriggerStay", Rig.Player_Detect);
        Host.Release_Key(KeyCode.T);
        Host.Step(2);

        Assert.False(held.Civilian.activeSelf);
        Assert.False(Canvas.Hostage_Button.activeSelf);
        Assert.Equal(1, held.UnTie_Sound.Play_Count);
        Assert.Null(zone.Mission_Clone);
        Assert.Equal("Thugs beaten", GameObject.Find("Mission_Message_UI").GetComponent<MissionMessage>().Mission_Text.text);
    }

    /// <summary>A rescue mission: an injured civilian to carry to a hospital before the timer ends.</summary>
    MissionSystem Rescue()
    {
        GameObject injured = Host.Prefab(new GameObject("Injured", typeof(InjuredCivilian)));
        // With Which_Ped set to 3, the test below expects Ped_Holds[2] on the carrying player.
        injured.GetComponent<InjuredCivilian>().Which_Ped = 3;
        GameObject mission = World.Thug_Mission_Prefab();
        // With Other_Mission set, the tests below expect the timer canvas on and the win to come
        // from the hospital trigger.
        mission.GetComponent<ThugManager>().Other_Mission = true;
        mission.GetComponent<ThugManager>().Criminal_Amount = 1;
        EntitySpawner spawner = World.Child(mission, "Injured_Spawner", typeof(EntitySpawner)).GetComponent<EntitySpawner>();
        spawner.Mission_Manager = mission;
        spawner.Entity_Types = new[] { injured };
        spawner.Max_Entity_Type = 1;
        spawner.isInjured = true;
        return Running(mission);
    }

    [Fact]
    public void Bringing_the_injured_to_the_hospital_wins_the_rescue()
    {
        Start_Game();
        MissionSystem zone = Rescue();
        Assert.True(Canvas.Timer_Canvas.activeSelf);
        GameObject injured = Spawned(zone, "Injured_Spawner");

        World.Trigger(injured.GetComponent<InjuredCivilian>(), "OnTriggerEnter", Rig.Player_Detect);
        Host.Step();
        // Touching the injured makes the player carry them and turns on the target arrow.
        Assert.True(Rig.Get<InjuredPickup>().Picking_Up_Injured);
        Assert.True(Rig.Get<InjuredPickup>().Ped_Holds[2].activeSelf);
        Assert.True(Rig.Get<ArrowTarget>().Targeting);

        var hospital = World.Add<HospitalObjective>("Hospital");
        // The hospital reaches the running mission through the Objective_Manager object.
        hospital.Objective_Manager = GameObject.Find("Objective_Manager");
        World.Trigger(hospital, "OnTriggerEnter", Rig.Player_Detect);
        Host.Step(3);

        Assert.Null(zone.Mission_Clone);
        Assert.False(Rig.Get<ArrowTarget>().Targeting);
        Assert.False(Canvas.Timer_Canvas.activeSelf);
        Assert.InRange(Data.Respect, 9, 14);
        Assert.Equal("Thugs beaten", GameObject.Find("Mission_Message_UI").GetComponent<MissionMessage>().Mission_Text.text);
    }

    [Fact]
    public void The_rescue_timer_ending_fails_the_mission()
    {
        Start_Game();
        TimerUI timer = Canvas.Timer_Canvas.GetComponent<TimerUI>();
        // A 3 s timer: after 1 s the label reads 00:02, and 2.5 s more runs it out and fails the
        // mission.
        timer.Minutes = 0;
        timer.Seconds = 3;
        MissionSystem zone = Rescue();
        Host.Run(1);
        Assert.Equal("00:02", timer.Timer_Label.text);
        Host.Run(2.5f);

        Assert.Null(zone.Mission_Clone);
        Assert.Equal("Mission Failed", GameObject.Find("Mission_Message_UI").GetComponent<MissionMessage>().Mission_Text.text);
        Assert.False(Canvas.Timer_Canvas.activeSelf);
        Assert.Equal(0f, Data.Respect);
    }

    [Fact]
    public void A_zone_whose_roll_is_0_stays_hidden()
    {
        Start_Game();
        // With a roll of 0 the zone stays hidden even after a second of play.
        MissionSystem zone = Zone(World.Thug_Mission_Prefab(new Vector3(0, 0, 40)), Vector3.zero, roll: 0);
        Host.Run(1);

        Assert.False(zone.gameObject.activeSelf);
    }
}

