/*
 * Tests CharacterCamera and DragDetection. CharacterCamera is a turntable that spins on its own
 * while Presenting, stops while a mouse drag turns it, and spins again about 4 s after release.
 * DragDetection tells a short tap, which allows a click, from a hold over a tenth of a second,
 * which drags the CardSlider row along Mouse X. Card_Row wires the slider, puts its last anchor at
 * x 10 and links a Buying_Super_Powers tracker; while that tracker's canvas is on, the row does
 * not move. Input comes from the host's mouse and axis calls.
 */
using UnityEngine;
using Xunit;

/// <summary>The character turntable and the dragged card row.</summary>
public class Showcase_Tests : Scene_Test
{
    /// <summary>The card row, its drag detector and the super power shop's canvas tracker.</summary>
    static DragDetection Card_Row()
    {
        var slider = World.Wire(World.Add<CardSlider>("Card_Slider"));
        // The last anchor sits at x 10; the drag test expects the row to end between 7 and 9 after
        // dragging right.
        slider.Last_Anchor.position = new Vector3(10, 0, 0);
        var drag = World.Add<DragDetection>("Drag_Detection");
        drag.Card_Slider = slider.gameObject;
        drag.Buying_Super_Powers = World.Add<CanvasTracker>("Buying_Super_Powers").gameObject;
        return drag;
    }

    static Transform Row(DragDetection drag) { return drag.Card_Slider.GetComponent<CardSlider>().Card_Row; }

    [Fact]
    public void Presenting_spins_the_turntable_a_drag_turns_it_and_auto_spin_returns_4_s_after_release()
    {
        var turntable = World.Add<CharacterCamera>("Character_Camera");
        turntable.Presenting = true;
        Host.Run(1);
        // After 1 s of auto spin the axis value is about -5 and the yaw has wrapped past 300
        // degrees.
        Assert.InRange(turntable.YAxis, -5f, -4.5f);
        Assert.True(turntable.transform.eulerAngles.y > 300);

        Host.Hold_Mouse(0);
        Host.Set_Axis("Mouse X", 1);
        // Holding the mouse with Mouse X at 1 for 11 steps stops the auto spin and pushes the axis
        // to about 15.
        Host.Step(11);
        Assert.False(turntable.Auto_Rotate);
        Assert.InRange(turntable.YAxis, 15f, 16f);

        Host.Release_Mouse(0);
        Host.Set_Axis("Mouse X", 0);
        // At 3.9 s after release the auto spin is still off; by 4.1 s it is back and the axis is
        // falling again.
        Host.Run(3.9f);
        float held = turntable.YAxis;
        Assert.False(turntable.Auto_Rotate);
        Host.Run(0.2f);
        Assert.True(turntable.Auto_Rotate);
        Assert.True(turntable.YAxis < held);
    }

    [Fact]
    public void Presenting_again_after_leaving_with_the_mouse_up_spins_again_4_s_later()
    {
        var turntable = World.Add<CharacterCamera>("Character_Camera");
        turntable.Presenting = true;
        Host.Run(1);
        // Leaving with the mouse up turns the auto spin off, and presenting again restarts the 4 s
        // wait.
        turntable.Presenting = false;
        Host.Step();
        Assert.False(turntable.Auto_Rotate);

        turntable.Presenting = true;
        Host.Run(4.1f);
        Assert.True(turntable.Auto_Rotate);
    }

    [Fact]
    public void Holding_over_a_tenth_of_a_second_and_moving_drags_the_row_and_a_quick_tap_is_a_click()
    {
        DragDetection drag = Card_Row();
        Host.Step();

        Host.Hold_Mouse(0);
        // A three-step hold counts as a quick tap: on release a click is allowed and no drag
        // starts, and the allowance is gone 0.25 s later.
        Host.Step(3);
        Host.Release_Mouse(0);
        Host.Step();
        Assert.True(drag.Allow_Click);
        Assert.False(drag.Dragging);
        Host.Run(0.25f);
        Assert.False(drag.Allow_Click);

        Host.Hold_Mouse(0);
        // 0.15 s passes the tenth-of-a-second threshold, so dragging begins.
        Host.Run(0.15f);
        Assert.True(drag.Dragging);
        Host.Set_Axis("Mouse X", 6);
        Host.Run(1);
        Host.Release_Mouse(0);
        Host.Step();
        // Dragging right moves the row from 0 to between 7 and 9, and the release ends the drag
        // without allowing a click.
        Assert.InRange(Row(drag).position.x, 7f, 9f);
        Assert.False(drag.Dragging);
        Assert.False(drag.Allow_Click);
    }

    [Fact]
    public void A_drag_while_the_super_power_canvas_is_on_leaves_the_row()
    {
        DragDetection drag = Card_Row();
        var buying = new GameObject("Buying_Super_Power_Canvas", typeof(CanvasSender));
        // The buying canvas reports itself on, so the drag is still detected but the row stays at
        // 0.
        buying.GetComponent<CanvasSender>().Canvas_Management = drag.Buying_Super_Powers;
        Host.Step();

        Host.Hold_Mouse(0);
        Host.Run(0.15f);
        Host.Set_Axis("Mouse X", 6);
        Host.Run(1);

        Assert.True(drag.Dragging);
        Assert.Equal(0f, Row(drag).position.x);
    }
}
