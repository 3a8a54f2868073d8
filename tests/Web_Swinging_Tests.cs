/*
 * Checks web swinging on a player built by World.Player. A box collider placed beside the player
 * serves as a building side that BuildingDetection's left and right probes can hit. Holding Jump
 * in the air with a wall in reach makes WebMechanic swing toward it and pulls the camera in.
 * Releasing Jump lets go, with a let-go animation and let-go speeds. The probes track which side
 * holds a wall, and with no wall in reach, holding Jump starts nothing.
 */
using UnityEngine;
using Xunit;

/// <summary>BuildingDetection and WebMechanic swing the player from a wall in reach.</summary>
public class Web_Swinging_Tests : Scene_Test
{
    /// <summary>A building side at probe height, x units to the right of the player (left when
    /// negative).</summary>
    static GameObject Wall_At(float x)
    {
        // The box is 1 unit thick and 30 tall and deep. Its centre at y 1 matches the probes'
        // local height of 1, so a probe looking sideways can hit it.
        var wall = new GameObject("Wall", typeof(BoxCollider));
        wall.GetComponent<BoxCollider>().size = new Vector3(1, 30, 30);
        wall.transform.position = new Vector3(x, 1, 0);
        return wall;
    }

    /// <summary>The player with the swing animator that SwingPolish drives, leaving the ground.</summary>
    static Player_Rig Airborne_Player(out Animator swing)
    {
        World.Game_Data();
        Player_Rig rig = World.Player();
        // SwingPolish uses the Animator on its own object, and that Animator is handed back
        // through swing.
        var polish = new GameObject("Swing_Pivot", typeof(Animator), typeof(SwingPolish)).GetComponent<SwingPolish>();
        polish.Player_Controller = rig.Player;
        swing = polish.GetComponent<Animator>();
        // Sends OnTriggerExit to the air detector, as physics would when the player leaves the
        // rooftop. The controller is also marked as not grounded.
        World.Trigger(rig.Air_Detector, "OnTriggerExit", new GameObject("Rooftop"));
        rig.Controller.grounded.currentlyGrounded = false;
        return rig;
    }

    [Fact]
    public void Jump_held_in_the_air_with_a_wall_in_reach_swings_and_release_lets_go()
    {
        // The wall is 20 units to the left, and the Left assert shows it is within the probes'
        // reach.
        Wall_At(-20);
        Player_Rig rig = Airborne_Player(out Animator swing);
        WebMechanic web = rig.Get<WebMechanic>();
        PlayerController controller = rig.Controller;
        Host.Step(5);

        Host.Hold_Button("Jump");
        // After half a second of holding Jump, the swing must have started. Forward speed and max
        // falling speed are both 0, and the camera distance and field of view have moved to their
        // swing ranges.
        Host.Run(0.5f);
        Assert.True(web.Webbing);
        Assert.True(web.Left);
        Assert.Matches("^Web_[1-5]_Left$", rig.Animator.Current_State);
        Assert.Equal(0f, controller.movement.forwardSpeed);
        Assert.Equal(0f, controller.jumping.maxFallingSpeed);
        Assert.True(web.Swing_Animator.GetBool("Swing"));
        Assert.True(swing.GetBool("Swing"));
        Assert.True(rig.Camera.GetComponent<Animator>().GetBool("Web_Left"));
        Assert.InRange(rig.Camera.GetComponent<CameraController>().cameraDistance, 1.4f, 1.5f);
        Assert.InRange(rig.Camera.GetComponent<Camera>().fieldOfView, 60f, 62f);

        Host.Release_Button("Jump");
        Host.Run(0.5f);
        Assert.False(web.Webbing);
        // The pattern only admits let-go variants 1, 2, 3, 5 and 6 on the left.
        Assert.Matches("^Let_Go_[12356]_Left$", rig.Animator.Current_State);
        Assert.Equal(web.Let_Go_Speed, controller.movement.forwardSpeed);
        Assert.Equal(25f, controller.movement.sideSpeed);
        Assert.Equal(90f, controller.jumping.maxFallingSpeed);
        Assert.False(swing.GetBool("Swing"));
        Assert.InRange(rig.Camera.GetComponent<CameraController>().cameraDistance, 2f, 2.1f);
    }

    [Fact]
    public void When_the_side_switches_to_the_right_and_both_walls_go_no_web_input_is_left()
    {
        GameObject left = Wall_At(-20);
        Player_Rig rig = Airborne_Player(out Animator swing);
        Host.Step(5);
        // Adding a wall on the right after the left one has been found turns Left off.
        GameObject right = Wall_At(5);
        Host.Step(5);
        Assert.False(rig.Get<WebMechanic>().Left);

        Object.Destroy(left);
        Object.Destroy(right);
        Host.Step(5);
        // With both walls gone, Allow_Web_Input turns off.
        Assert.False(rig.Get<WebMechanic>().Allow_Web_Input);
    }

    [Fact]
    public void With_no_wall_in_reach_of_the_probes_Jump_held_gives_no_web()
    {
        Player_Rig rig = Airborne_Player(out Animator swing);
        WebMechanic web = rig.Get<WebMechanic>();
        Host.Step(5);

        Host.Hold_Button("Jump");
        Host.Run(1);

        Assert.True(rig.Building_Detector.Both_Off);
        Assert.False(web.Webbing);
        Assert.False(swing.GetBool("Swing"));
        // An empty state name means no web animation was ever started.
        Assert.Equal("", rig.Animator.Current_State);
    }
}
