/*
 * These tests play melee against a thug mission's criminals, plus blocking and the web shot.
 * Fight() optionally grants super strength and builds the world. It then puts the player inside a
 * mission zone at the origin with one criminal close and one far. Attacks are delivered as
 * "Player_Attack" messages, the way an animation event would send them. Front looks up the first
 * criminal again on every use.
 */
using UnityEngine;
using Xunit;

/// <summary>Melee combat against a mission's criminals.</summary>
public class Melee_Tests : Scene_Test
{
    Player_Rig Rig;
    MissionSystem Zone;

    /// <summary>The player at the origin inside a thug mission: one criminal right in front of the
    /// player and one farther off, so the mission runs on after the first dies.</summary>
    void Fight(int super_strength = 0)
    {
        // This pref must be set before World.Menu() so the player starts with or without super
        // strength.
        PlayerPrefs.SetInt("Super_Power_3_Owned", super_strength);
        World.Menu();
        World.Mission_UI();
        Rig = World.Player();
        World.InGame_Canvas(Rig);
        // The close criminal stands at z 1.5, in reach of the player at the origin. The far one
        // stands at (6,0,20), so one criminal is left after the first dies. Entering the zone and
        // taking three steps spawns the mission clone.
        Zone = World.Mission_Zone(World.Thug_Mission_Prefab(new Vector3(0, 0, 1.5f), new Vector3(6, 0, 20)), Vector3.zero);
        World.Trigger(Zone, "OnTriggerEnter", Rig.Player_Detect);
        Host.Step(3);
    }

    CriminalAI Front { get { return World.Criminals(Zone)[0]; } }

    [Fact]
    public void Attacks_lower_the_criminals_health_until_it_dies_and_the_mission_has_one_fewer()
    {
        Fight();
        // Holding F for two steps starts an attack. The attack targets the close criminal's first
        // child, the object that carries its damage detection.
        Host.Hold_Key(KeyCode.F);
        Host.Step(2);
        Host.Release_Key(KeyCode.F);
        Assert.True(Rig.Get<MeleeMechanic>().Attacking);
        Assert.Equal(Front.transform.GetChild(0), Rig.Get<MeleeMechanic>().Target_Enemy_to_Damage);

        CriminalAI criminal = Front;
        Rig.Player.SendMessage("Player_Attack");
        Host.Step();
        // Each plain attack does 10 damage, so the nine more that follow take the criminal from 90
        // to 0.
        Assert.Equal(90f, criminal.Enemy_Health);
        for (int i = 0; i < 9; i++)
        {
            Rig.Player.SendMessage("Player_Attack");
            Host.Step();
        }

        Assert.True(criminal.Dead);
        Assert.Equal("Dead", criminal.GetComponent<Animator>().Current_State);
        // Only the far criminal is left. Five more steps leave the count at 1, so the death is
        // counted once.
        Assert.Equal(1, Zone.Mission_Clone.GetComponent<ThugManager>().Criminal_Amount);
        Host.Step(5);
        Assert.Equal(1, Zone.Mission_Clone.GetComponent<ThugManager>().Criminal_Amount);
    }

    [Fact]
    public void A_wall_between_the_player_and_the_criminal_takes_the_hit()
    {
        Fight();
        CriminalAI criminal = Front;
        // The wall is 2 by 3 units and 0.1 thick, centred at z 0.9, between the player at 0 and
        // the criminal at 1.5. The hit does no damage but still plays one fight sound.
        var wall = new GameObject("Wall", typeof(BoxCollider));
        wall.GetComponent<BoxCollider>().size = new Vector3(2, 3, 0.1f);
        wall.transform.position = new Vector3(0, 1, 0.9f);
        Host.Step();

        Rig.Player.SendMessage("Player_Attack");
        Host.Step();
        Assert.Equal(100f, criminal.Enemy_Health);
        Assert.Equal(1, Rig.Get<MeleeMechanic>().Fight_Sound.Play_Count);
    }

    [Fact]
    public void Super_strength_hits_harder_and_a_raised_guard_takes_the_whole_hit()
    {
        Fight(super_strength: 1);
        CriminalAI criminal = Front;
        Rig.Player.SendMessage("Player_Attack");
        Host.Step();
        // With super strength a hit does 25 damage (100 to 75) instead of 10.
        Assert.Equal(75f, criminal.Enemy_Health);

        criminal.Blocking = true;
        Rig.Player.SendMessage("Player_Attack");
        Host.Step();
        // A blocking criminal takes no damage and its Enemy_Hit stays false.
        Assert.Equal(75f, criminal.Enemy_Health);
        Assert.False(criminal.Enemy_Hit);
    }

    [Fact]
    public void Q_blocks_for_one_second_and_the_display_warns_while_the_target_blocks()
    {
        Fight();
        var warning = World.Add<Animator>("Defend_Warning").gameObject.AddComponent<DefendDisplay>();
        warning.Player_Controller = Rig.Player;
        // The target detector is made a child of the player and given the close criminal's hit
        // object. Within one step this turns on the fight camera.
        var target_trigger = World.Child(Rig.Player, "Enemy_Target_Detector", typeof(EnemyTargetDetection)).GetComponent<EnemyTargetDetection>();
        target_trigger.Player_Controller = Rig.Player;
        World.Trigger(Rig.Ground_Detector, "OnTriggerStay", new GameObject("Street"));
        World.Trigger(target_trigger, "OnTriggerStay", Front.transform.GetChild(0).gameObject);
        Host.Step();
        Assert.True(Rig.Camera.Fight_Cam);

        // A tap on Q blocks; letting go does not end it, the one second does.
        Host.Hold_Key(KeyCode.Q);
        Host.Step(2);
        Host.Release_Key(KeyCode.Q);
        // The block is still on 0.5 s after release and has ended about 1.1 s after it, so it
        // lasts about one second.
        Host.Run(0.5f);
        Assert.True(Rig.Get<DefendMechanic>().Defending);
        Assert.Equal("Defend", Rig.Animator.Current_State);
        Host.Run(0.6f);
        Assert.False(Rig.Get<DefendMechanic>().Defending);

        // The criminal raises its guard now and then; the display warns meanwhile.
        Host.Run(3f);
        Assert.True(Front.Blocking);
        Assert.True(warning.GetComponent<Animator>().GetBool("Warn"));
        Host.Run(1.1f);
        Assert.False(Front.Blocking);
        Assert.False(warning.GetComponent<Animator>().GetBool("Warn"));
    }

    [Fact]
    public void Holding_Q_blocks_once_and_Q_must_be_pressed_again_for_another_block()
    {
        // No mission or canvas is built here, only the menu and the player.
        World.Menu();
        Rig = World.Player();
        DefendMechanic defend = Rig.Get<DefendMechanic>();
        World.Trigger(Rig.Ground_Detector, "OnTriggerStay", new GameObject("Street"));
        Host.Step();

        Host.Hold_Key(KeyCode.Q);
        Host.Run(0.5f);
        Assert.True(defend.Defending);
        // Q is still held, yet the block ends after its second. A new block needs Q released for a
        // step and pressed again.
        Host.Run(1f);
        Assert.False(defend.Defending);

        Host.Release_Key(KeyCode.Q);
        Host.Step();
        Host.Hold_Key(KeyCode.Q);
        Host.Step();
        Assert.True(defend.Defending);
    }

    [Fact]
    public void G_and_the_Web_Shoot_event_fire_a_web_that_stuns_the_criminal()
    {
        Fight();
        World.Trigger(Rig.Ground_Detector, "OnTriggerStay", new GameObject("Street"));
        Host.Hold_Key(KeyCode.G);
        Host.Step();
        Host.Release_Key(KeyCode.G);
        Assert.Equal("Web_Shoot", Rig.Animator.Current_State);

        // The Web_Shoot event fires the projectile forward along z at more than 1000 units per
        // second.
        Rig.Player.SendMessage("Web_Shoot");
        GameObject web = Rig.Get<MeleeMechanic>().Web_Projectile_Clone;
        Assert.True(web.GetComponent<Rigidbody>().velocity.z > 1000);
        EnemyDamageDetection detect = Front.transform.GetChild(0).GetComponent<EnemyDamageDetection>();
        World.Trigger(detect, "OnTriggerEnter", web);

        Assert.True(Front.Webbed);
        // Unity-style equality makes a destroyed object compare equal to null, which shows the web
        // was removed on impact.
        Assert.True(web == null);
        Assert.Equal(1, detect.Webbed_Sound.Play_Count);
        // Stunned criminals neither move nor attack until the web wears off.
        float health = Rig.Get<PlayerHealth>().Health;
        // The criminal is still webbed and has done no damage at 2 s, and it is free again by 3.5
        // s.
        Host.Run(2f);
        Assert.True(Front.Webbed);
        Assert.Equal(health, Rig.Get<PlayerHealth>().Health);
        Host.Run(1.5f);
        Assert.False(Front.Webbed);
    }

    [Fact]
    public void An_attack_with_nothing_in_reach_plays_a_fight_clip()
    {
        // Only the menu and the player exist, so the attack reaches no target. It still plays a
        // clip picked from Fight_Clips exactly once.
        World.Menu();
        Rig = World.Player();
        Host.Step();
        Rig.Player.SendMessage("Player_Attack");

        MeleeMechanic melee = Rig.Get<MeleeMechanic>();
        Assert.Equal(1, melee.Fight_Sound.Play_Count);
        Assert.Contains(melee.Fight_Sound.clip, melee.Fight_Clips);
    }
}

