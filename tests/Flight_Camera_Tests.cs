/*
 * These tests drive the player rig's keys and axes through the host. They check flight (E toggles
 * it, X and Z fly up and down), the first-person camera toggle on V, camera bobbing and footsteps
 * on grass, and the landing pose after a long fall. Each test builds its rig with Player() and
 * adds any extra parts it needs, such as the cape or the bobbing camera. Every test lets the scene
 * run two steps or more before the first key press.
 */
using Colorful;
using UnityEngine;
using Xunit;

/// <summary>Flight, the camera modes, landing and footsteps on the player rig.</summary>
public class Flight_Camera_Tests : Scene_Test
{
    /// <summary>
    /// This builds only the game data and the player, with no menu or in-game canvas.
    /// </summary>
    static Player_Rig Player()
    {
        World.Game_Data();
        return World.Player();
    }

    /// <summary>
    /// The key is held for exactly one step and then released, so a toggle sees a single press. The
    /// tests step again afterwards so the release is seen.
    /// </summary>
    static void Press(KeyCode key)
    {
        Host.Hold_Key(key);
        Host.Step();
        Host.Release_Key(key);
    }

    [Fact]
    public void E_toggles_flight_with_speeds_50_no_falling_X_Z_up_and_down_and_the_cape_moved()
    {
        Player_Rig rig = Player();
        var cape = World.Wire(World.Add<CapeFix>("Cape_Fix"));
        cape.Player_Controller = rig.Player;
        // The two cape anchors are placed at different points, so the cape's position shows which
        // anchor it was last moved to.
        cape.Cape_Fly.position = new Vector3(0, 1.8f, -0.4f);
        cape.Cape_Initial.position = new Vector3(0, 1.4f, -0.2f);
        PlayerController controller = rig.Controller;
        Host.Step(2);

        Press(KeyCode.E);
        Host.Step();
        Assert.True(rig.Get<FlyMechanic>().Flying);
        // Flight sets both forward and back speed to 50 and the maximum falling speed to 0, so the
        // player no longer falls.
        Assert.Equal(50f, controller.movement.forwardSpeed);
        Assert.Equal(50f, controller.movement.backSpeed);
        Assert.Equal(0f, controller.jumping.maxFallingSpeed);
        Assert.True(rig.Animator.GetBool("Fly"));
        Assert.Equal(cape.Cape_Fly.position, cape.Cape.position);

        Host.Hold_Key(KeyCode.X);
        Host.Step();
        Assert.True(controller.movement.Flying_Up);
        Host.Release_Key(KeyCode.X);
        // X is released before Z is held. On the next step Flying_Up clears and Flying_Down sets,
        // so the two flags do not overlap.
        Host.Hold_Key(KeyCode.Z);
        Host.Step();
        Assert.False(controller.movement.Flying_Up);
        Assert.True(controller.movement.Flying_Down);
        Host.Release_Key(KeyCode.Z);

        Press(KeyCode.E);
        // Within 0.05 s of the second press, the maximum falling speed is back to 90 and the cape
        // is back at its initial anchor.
        Host.Run(0.05f);
        Assert.False(rig.Get<FlyMechanic>().Flying);
        Assert.False(rig.Animator.GetBool("Fly"));
        Assert.Equal(90f, controller.jumping.maxFallingSpeed);
        Assert.Equal(cape.Cape_Initial.position, cape.Cape.position);
    }

    [Fact]
    public void Climbing_a_wall_cancels_flight()
    {
        Player_Rig rig = Player();
        Host.Step(2);
        Press(KeyCode.E);
        Host.Step();
        Assert.True(rig.Get<FlyMechanic>().Flying);

        // Setting the climbing flag directly is enough to end flight in one step. It also turns
        // WebMechanic's fall speed back on.
        rig.Controller.currentlyClimbingWall = true;
        Host.Step();

        Assert.False(rig.Get<FlyMechanic>().Flying);
        Assert.False(rig.Animator.GetBool("Fly"));
        Assert.True(rig.Get<WebMechanic>().Allow_Fall_Speed);
    }

    [Fact]
    public void V_toggles_first_person_with_the_FP_camera_no_colour_effects_and_FOV_90()
    {
        Player_Rig rig = Player();
        UniqueCamera camera = rig.Camera;
        Host.Step(2);

        // First-person mode shows FP_Camera, hides Swing_Pivot, and turns off the SmartSaturation
        // and ContrastGain effects on the raw camera. It also sets both cameras' field of view to
        // 90.
        Press(KeyCode.V);
        Host.Step();
        Assert.True(camera.First_Person_Mode);
        Assert.True(camera.FP_Camera.activeSelf);
        Assert.False(camera.Swing_Pivot.activeSelf);
        Assert.False(camera.Raw_Camera.GetComponent<SmartSaturation>().enabled);
        Assert.False(camera.Raw_Camera.GetComponent<ContrastGain>().enabled);
        Assert.Equal(90f, camera.GetComponent<Camera>().fieldOfView);
        Assert.Equal(90f, camera.Raw_Camera.fieldOfView);
        Assert.True(rig.Controller.movement.firstPerson.alwaysUseFirstPerson);

        Press(KeyCode.V);
        Host.Step();
        Assert.False(camera.FP_Camera.activeSelf);
        Assert.True(camera.Raw_Camera.GetComponent<SmartSaturation>().enabled);
        // Only a field of view under 60 is checked here, not its exact value.
        Assert.True(camera.GetComponent<Camera>().fieldOfView < 60);
    }

    [Fact]
    public void Running_on_grass_bobs_the_camera_after_a_second_and_steps_play_grass_clips()
    {
        Player_Rig rig = Player();
        // The bobbing camera is built by hand. Its own Animator's "Bob" bool is what the test
        // reads.
        var bobbing = new GameObject("Camera_Bob", typeof(Camera), typeof(Animator), typeof(CameraBobbing)).GetComponent<CameraBobbing>();
        bobbing.Player_Controller = rig.Animator;
        bobbing.Raw_Camera = rig.Camera.Raw_Camera;
        Animator bob = bobbing.GetComponent<Animator>();
        var grass = new GameObject("Park_Lawn", typeof(BoxCollider)) { tag = "Grass" };
        Host.Step(2);

        // Bobbing needs four conditions at once: a ground contact tagged "Grass", grounded, the
        // Movement state, and forward input of 1.
        World.Trigger(rig.Ground_Detector, "OnTriggerStay", grass);
        rig.Controller.grounded.currentlyGrounded = true;
        rig.Animator.Play("Movement");
        Host.Set_Axis("Vertical", 1);
        // After 0.9 s there is no bob yet, and by 1.1 s there is, so the delay falls somewhere
        // between those two times.
        Host.Run(0.9f);
        Assert.False(bob.GetBool("Bob"));
        Host.Run(0.2f);
        Assert.True(bob.GetBool("Bob"));

        // The step event picks its clip from GrassClips because the last ground contact was tagged
        // Grass, and it plays the clip exactly once.
        rig.Player.SendMessage("RunStepSound");
        PlayerFootstepSounds steps = rig.Get<PlayerFootstepSounds>();
        Assert.Contains(steps.FootstepSound.clip, steps.GrassClips);
        Assert.Equal(1, steps.FootstepSound.Play_Count);

        Host.Set_Axis("Vertical", 0);
        Host.Step();
        Assert.False(bob.GetBool("Bob"));
    }

    [Fact]
    public void A_fall_of_over_a_second_shows_the_landing_mesh_until_its_Idle_state()
    {
        Player_Rig rig = Player();
        PlayerLand land = rig.Get<PlayerLand>();
        // The player stays airborne for 1.1 s, longer than the one-second fall that the landing
        // needs.
        Host.Run(1.1f);
        Assert.False(land.Player_Land.activeSelf);

        rig.Controller.grounded.currentlyGrounded = true;
        Host.Run(0.5f);
        // While landing, the landing meshes replace the normal ones and forward speed is held at
        // 0.
        Assert.True(land.Player_Land.activeSelf);
        Assert.True(land.Player_Land_Meshes[0].activeSelf);
        Assert.False(land.Player_Meshes[0].activeSelf);
        Assert.Equal(0f, rig.Controller.movement.forwardSpeed);

        // When the landing mesh's animator reaches Idle, the pose ends within 0.05 s: the normal
        // meshes come back and forward speed returns to 5.
        land.Player_Land_Meshes[0].GetComponent<Animator>().Play("Idle");
        Host.Run(0.05f);
        Assert.False(land.Player_Land.activeSelf);
        Assert.True(land.Player_Meshes[0].activeSelf);
        Assert.Equal(5f, rig.Controller.movement.forwardSpeed);
    }
}
