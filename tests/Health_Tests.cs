/*
 * These tests play enemy attacks, the player's death and the heal station against a rig from
 * Start_Game. Start_Game seeds the SpiderCoins pref before the menu builds the game data. The
 * tests then read both the GameData object named "Game_Data_Save" and the PlayerPrefs copies of
 * health, respect and coins. Criminals are placed just in front of the player at the origin, so
 * they attack without any movement from the test.
 */
using UnityEngine;
using Xunit;

/// <summary>Enemy attacks, the player's health and death, and the heal station.</summary>
public class Health_Tests : Scene_Test
{
    Player_Rig Rig;
    AbilityDisplay Canvas;

    /// <summary>
    /// Health is looked up on every use, so it always reads the rig that the latest Start_Game
    /// built.
    /// </summary>
    PlayerHealth Health { get { return Rig.Get<PlayerHealth>(); } }

    void Start_Game(int coins = 0)
    {
        PlayerPrefs.SetInt("SpiderCoins", coins);
        World.Menu();
        Rig = World.Player();
        Canvas = World.InGame_Canvas(Rig);
        Host.Step(3);
    }

    /// <summary>
    /// The criminal is placed 1.2 units in front of the player at the origin, close enough to
    /// attack within two steps. It belongs to no mission zone.
    /// </summary>
    CriminalAI Criminal_In_Reach()
    {
        return Object.Instantiate(World.Criminal_Prefab(), new Vector3(0, 0, 1.2f), Quaternion.identity).GetComponent<CriminalAI>();
    }

    [Fact]
    public void A_criminal_in_reach_shows_the_spider_sense_and_lowers_health_unless_the_player_defends()
    {
        Start_Game();
        Assert.Equal(100f, Health.Health);
        CriminalAI criminal = Criminal_In_Reach();
        Host.Step(2);

        Assert.Equal(criminal.gameObject, GameObject.Find("Game_Data_Save").GetComponent<GameData>().Enemy_Attacker);
        // One hit takes 5 health (100 to 95), and the new value is also written to PlayerPrefs
        // "Health".
        Assert.Equal(95f, Health.Health);
        Assert.Equal(95f, PlayerPrefs.GetFloat("Health"));
        Assert.True(Rig.Get<MeleeMechanic>().SpiderSense_FX.activeSelf);

        // A block over the next attack, 1.5 s after the first, takes it.
        World.Trigger(Rig.Ground_Detector, "OnTriggerStay", new GameObject("Street"));
        // Q goes down about 0.8 s after the first hit, and the test looks about 0.8 s later. That
        // window spans the second attack at 1.5 s, so health stays at 95.
        Host.Run(0.8f);
        Host.Hold_Key(KeyCode.Q);
        Host.Step(2);
        Host.Release_Key(KeyCode.Q);
        Host.Run(0.8f);
        Assert.True(Rig.Get<DefendMechanic>().Defending);
        Assert.Equal(95f, Health.Health);
    }

    [Fact]
    public void At_zero_health_the_player_dies_and_a_boss_fight_loses_its_respect()
    {
        PlayerPrefs.SetFloat("Respect", 100);
        Start_Game();
        GameData data = GameObject.Find("Game_Data_Save").GetComponent<GameData>();
        data.Fighting_Boss = true;
        // With 4 health, one 5-point hit goes below zero, so the next attack kills the player.
        Health.Health = 4;
        Criminal_In_Reach();
        Host.Step(3);

        Assert.True(Health.Dead);
        Assert.False(Rig.Controller.enabled);
        Assert.False(Canvas.gameObject.activeSelf);
        Assert.False(Rig.Get<WebMechanic>().Allow_Web_2);
        Assert.Equal("Dead", Rig.Animator.Current_State);
        // Because Fighting_Boss is set, the death costs the respect in both places. Health_Started
        // is also reset to 0.
        Assert.Equal(0f, data.Respect);
        Assert.Equal(0f, PlayerPrefs.GetFloat("Respect"));
        Assert.Equal(0, PlayerPrefs.GetInt("Health_Started"));

        // The death clip's event.
        Rig.Player.SendMessage("PlayerDead");
        Assert.True(Health.Death_Canvas.activeSelf);
        // The death canvas appears only after the clip event, and the event also freezes time by
        // setting timeScale to 0.
        Assert.Equal(0f, Time.timeScale);
    }

    /// <summary>The heal station: HealthActivator on the station, HealthPickup on its prompt.</summary>
    HealthPickup Heal_Station()
    {
        // The activator and the pickup hold each other's objects, and the pickup also holds the
        // in-game canvas it swaps with its prompt.
        HealthActivator station = World.Wire(World.Add<HealthActivator>("Heal_Station"));
        HealthPickup pickup = World.Add<HealthPickup>("Heal_Pickup");
        pickup.Health_Activator = station.gameObject;
        pickup.InGame_Canvas = Canvas.gameObject;
        station.Health_Pickup = pickup.gameObject;
        return pickup;
    }

    [Fact]
    public void Y_at_the_heal_station_heals_to_100_for_10_coins_then_locks_out_for_5_seconds()
    {
        Start_Game(coins: 25);
        HealthPickup pickup = Heal_Station();
        Host.Step();
        // At full health Y buys nothing.
        World.Trigger(pickup.Health_Activator.GetComponent<HealthActivator>(), "OnTriggerEnter", Rig.Player_Detect);
        Host.Hold_Key(KeyCode.Y);
        Host.Step(2);
        Host.Release_Key(KeyCode.Y);
        Host.Step();
        Assert.Equal(25, GameObject.Find("Game_Data_Save").GetComponent<GameData>().SpiderCoins);
        Health.Health = 40;
        World.Trigger(pickup.Health_Activator.GetComponent<HealthActivator>(), "OnTriggerEnter", Rig.Player_Detect);
        World.Trigger(pickup, "OnTriggerStay", Rig.Player_Detect);
        Assert.True(Canvas.Heal_Canvas.activeSelf);

        // The purchase heals to 100 and costs 10 coins (25 to 15), stored in GameData and
        // PlayerPrefs. It plays FirstAid_Sound once and hides the pickup.
        Host.Hold_Key(KeyCode.Y);
        Host.Step(2);
        Host.Release_Key(KeyCode.Y);
        Assert.Equal(100f, Health.Health);
        Assert.Equal(15, GameObject.Find("Game_Data_Save").GetComponent<GameData>().SpiderCoins);
        Assert.Equal(15, PlayerPrefs.GetInt("SpiderCoins"));
        Assert.Equal(1, World.Played("FirstAid_Sound"));
        Assert.False(pickup.gameObject.activeSelf);

        // Within the lockout the station offers nothing; after it the prompt comes back.
        Health.Health = 50;
        // At 4 s the station does not show the pickup again, but by 5.2 s it does, so the lockout
        // ends between those times. Y is not pressed, so health stays at 50.
        Host.Run(4);
        World.Trigger(pickup.Health_Activator.GetComponent<HealthActivator>(), "OnTriggerEnter", Rig.Player_Detect);
        Assert.False(pickup.gameObject.activeSelf);
        Host.Run(1.2f);
        World.Trigger(pickup.Health_Activator.GetComponent<HealthActivator>(), "OnTriggerEnter", Rig.Player_Detect);
        Assert.True(pickup.gameObject.activeSelf);
        Assert.Equal(50f, Health.Health);
    }

    [Fact]
    public void With_fewer_than_10_coins_the_station_shows_the_no_heal_prompt()
    {
        // Nine coins is one short of the 10-coin price, so the prompt shown is No_Heal_Canvas.
        Start_Game(coins: 9);
        HealthPickup pickup = Heal_Station();
        Host.Step();
        Health.Health = 40;
        World.Trigger(pickup, "OnTriggerStay", Rig.Player_Detect);

        Assert.True(Canvas.No_Heal_Canvas.activeSelf);
        Assert.False(Canvas.Heal_Canvas.activeSelf);

        // Y buys nothing either.
        Host.Hold_Key(KeyCode.Y);
        Host.Step(2);
        // Y is still held when the test ends, and neither coins nor health change.
        Assert.Equal(9, PlayerPrefs.GetInt("SpiderCoins"));
        Assert.Equal(40f, Health.Health);
    }
}
