/*
 * Tests the editor's tools by sending typed mouse, key and scroll commands to a freshly loaded
 * scene, then checking live objects, transforms, pins and wires. In the scene, screen pixel (400,
 * 300) is world (0, 0), 60 pixels make one world unit, and pixel y grows upward, so (520, 360) is
 * world (2, 1). The WireSwitchToLamp helper builds the scene that the wiring and erasing tests
 * start from.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class EditorTests : SceneTest
{
    [Fact]
    public void PlacingDropsCopiesOfTheGhostUntilARightPress()
    {
        // scroll 1 comes before scroll 2, so the 180 degrees checked below comes from the scrolls
        // together.
        Run("click And;move 520 360;scroll 1");
        ChipAnd ghost = Live<ChipAnd>().Single();
        Assert.Equal(new Vector3(2, 1, 0), ghost.transform.position);
        Run("scroll 2");
        Assert.Equal(180, ghost.transform.rotation.eulerAngles.z);

        // A left press drops a new chip with the ghost's position and rotation, and the editor
        // stays busy so that more copies can follow.
        Run("press left");
        ChipAnd placed = Live<ChipAnd>().Last();
        Assert.NotSame(ghost, placed);
        Assert.Equal(new Vector3(2, 1, 0), placed.transform.position);
        Assert.Equal(180, placed.transform.rotation.eulerAngles.z);
        Assert.True(ChipEditor.Instance.IsBusy);

        // Pixel (400, 580) is world (0, 4.67), away from every chip, so the right press ends
        // placing there. Afterwards the one remaining And is the placed copy.
        Run("move 400 580;press right;release left;release right");
        Assert.Same(placed, Live<ChipAnd>().Single());
        Assert.False(ChipEditor.Instance.IsBusy);
    }

    [Fact]
    public void DraggingMovesAChipByWholeGridSteps()
    {
        Place("And", 520, 360);
        ChipAnd chip = Live<ChipAnd>().Single();
        // (538, 372) is world (2.3, 1.2), on the chip, and a click without moving leaves it at its
        // grid point (2, 1).
        Run("move 538 372;press left;release left");
        Assert.Equal(new Vector3(2, 1, 0), chip.transform.position);

        // The cursor moves 180 pixels, which is 3 units, so the chip goes from x 2 to x 5.
        Run("press left;move 718 372");
        Assert.Equal(new Vector3(5, 1, 0), chip.transform.position);
        Assert.True(ChipEditor.Instance.IsBusy);
        // After the release, moving the cursor no longer moves the chip.
        Run("release left;move 718 492");
        Assert.Equal(new Vector3(5, 1, 0), chip.transform.position);
        Assert.False(ChipEditor.Instance.IsBusy);
    }

    [Fact]
    public void SwitchWiredToLampLightsItAndTheWireFollowsTheLamp()
    {
        (ChipInput input, ChipOutput lamp, Wire wire) = WireSwitchToLamp();
        // The wire was drawn from the lamp's pin to the switch's, yet its source is the switch's
        // output and its target the lamp's input.
        Assert.Same(PinOf(input, "Out0"), wire.SourcePin);
        Assert.Same(PinOf(lamp, "In0"), wire.TargetPin);
        LineRenderer line = wire.GetComponent<LineRenderer>();
        Assert.Equal(52, line.positionCount);
        Assert.Equal(0, line.GetPosition(10).y);

        // Clicking the switch at world (-2, 0) toggles it. The two frames pass its level along the
        // wire before the scene is printed.
        string screen = Run("move 280 300;press left;release left;frames 2;show");
        Assert.Contains("chip Input(Clone) at (-2.00, 0.00, 0.00) rotation 0 colour RGBA(1.000, 0.000, 0.000, 1.000)", screen);
        Assert.Contains("chip Output(Clone) at (2.00, 0.00, 0.00) rotation 0 colour RGBA(1.000, 0.000, 0.000, 1.000)", screen);

        // Dragging the lamp from y 0 to y -1 moves the wire's last point onto the lamp's input pin
        // at (1.5, -1). Point 10 then dips to about -0.45, and the edge collider follows the drawn
        // line there.
        Run("move 520 300;press left;move 520 240;release left;frames 2");
        Assert.Equal(new Vector3(1.5f, -1, -0.1f), line.GetPosition(51));
        Assert.InRange(line.GetPosition(10).y, -0.46f, -0.44f);
        Assert.Contains(wire.GetComponent<EdgeCollider2D>(), Physics2D.OverlapCircleAll(line.GetPosition(10), 0.01f));
    }

    [Fact]
    public void ErasingAChipTakesItsWireAndDropsTheTargetToLow()
    {
        (ChipInput input, ChipOutput lamp, Wire wire) = WireSwitchToLamp();
        Run("move 280 300;press left;release left;frames 2");
        Assert.Equal(VoltageLevel.HIGH, PinOf(lamp, "In0").VoltageLevel);

        // Pixel 250 is world x -2.5, on the switch's body, and a right press there erases the
        // switch.
        Run("move 250 300;press right;release right");
        Assert.Empty(Live<ChipInput>());
        Assert.Empty(Live<Wire>());
        Assert.Same(lamp, Live<ChipOutput>().Single());
        // Erasing the switch also removes its wire, so the lamp's pin loses its wire and falls
        // back to LOW.
        Assert.Null(PinOf(lamp, "In0").Wire);
        Assert.Equal(VoltageLevel.LOW, PinOf(lamp, "In0").VoltageLevel);
    }

    [Fact]
    public void SpacePansAndZoomsWithinTheLimits()
    {
        Transform camera = Camera.main.transform;
        // Without space held, moving the cursor and scrolling leave the camera and its size
        // unchanged.
        Run("move 400 300;move 410 300;scroll 1");
        Assert.Equal(new Vector3(0, 0, -10), camera.position);
        Assert.Equal(5, Camera.main.orthographicSize);

        // With space held, moving the cursor 10 pixels right moves the camera left, and a 120
        // scroll shrinks the size by 0.5, from 5 to 4.5.
        Run("press space;move 420 300;scroll 120");
        Assert.Equal(-0.25f, camera.position.x, 0.0001f);
        Assert.Equal(4.5f, Camera.main.orthographicSize);
        // Six more 120 scrolls would bring the size down to 1.5, but it stops at 2.
        Run(string.Concat(Enumerable.Repeat("scroll 120;", 6)));
        Assert.Equal(2, Camera.main.orthographicSize);
        // Twelve -120 scrolls would raise the size from 2 to 8, but it stops at 7.5.
        Run(string.Concat(Enumerable.Repeat("scroll -120;", 12)));
        Assert.Equal(7.5f, Camera.main.orthographicSize);
    }

    [Fact]
    public void QuitEndsThePlayer()
    {
        Assert.Equal("", Run("click Quit;show"));
        Assert.True(Host.HasQuit);
    }

    [Fact]
    public void EditorLockHoldsOffTheOtherTools()
    {
        Place("And", 400, 300);
        // The click at world (0.5, 0) on the And's pin starts a wire, which keeps the editor busy,
        // so the Not button is ignored.
        Run("move 430 300;press left;release left;click Not");
        Assert.Empty(Live<ChipNot>());
        // A right press away from the chips cancels the unfinished wire and leaves no line behind.
        Run("move 400 580;press right;release right");
        Assert.Empty(Live<LineRenderer>());
        Assert.False(ChipEditor.Instance.IsBusy);

        // Dragging the body holds the lock, so the right press during the drag does not erase the
        // chip.
        Run("move 410 300;press left;press right;release right;release left");
        Assert.Single(Live<ChipAnd>());
    }

    [Fact]
    public void WiringIgnoresAPinOfTheSameTypeAndAWiredPin()
    {
        Place("Input", 280, 300);
        Place("And", 400, 300);
        // The switch's output at x -1.5 and the And's output at x 0.5 are both outputs, so no wire
        // forms.
        Run("move 310 300;press left;release left;move 430 300;press left;release left");
        Assert.Empty(Live<Wire>());
        // (370, 315) is world (-0.5, 0.25), an input pin of the And, which completes the wire from
        // the switch.
        Run("move 370 315;press left;release left");
        Assert.Same(PinOf(Live<ChipInput>().Single(), "Out0"), Live<Wire>().Single().SourcePin);

        // Clicking the pin again starts nothing, because that pin already has a wire.
        Run("press left;release left");
        Assert.False(ChipEditor.Instance.IsBusy);
    }

    [Fact]
    public void EditorHelpersFindTheMousePointSnapAndHit()
    {
        Place("And", 400, 300);
        Run("move 406 318");
        ChipEditor editor = ChipEditor.Instance;
        // (406, 318) is 6 and 18 pixels from the centre, which gives (0.1, 0.3) at 60 pixels a
        // unit.
        Assert.Equal(new Vector2(0.1f, 0.3f), editor.GetMousePosition());
        Assert.Equal(new Vector2(0, 0), editor.GetSnappedMousePosition());
        // 2.5 goes to 2 and -1.5 goes to -2, so halves are not rounded up.
        Assert.Equal(new Vector2(2, -2), editor.Snap(new Vector2(2.5f, -1.5f)));
        Collider2D body = Live<ChipAnd>().Single().GetComponent<Collider2D>();
        Assert.Same(body, editor.MouseRaycast().collider);
        Assert.Contains(body, editor.MouseOverlapSphere(0.5f));
    }

    [Fact]
    public void SingletonsGiveOneInstanceEach()
    {
        GameObject editor = ChipEditor.Instance.gameObject;
        Assert.Same(editor.GetComponent<ChipPlacer>(), ChipPlacer.Instance);
        Assert.Same(editor.GetComponent<ChipSelector>(), ChipSelector.Instance);
        Assert.Same(editor.GetComponent<WirePlacer>(), WirePlacer.Instance);
        // Singleton also works for a type that is not a component and gives the same object on
        // each call.
        Assert.NotNull(Singleton<List<int>>.Instance);
        Assert.Same(Singleton<List<int>>.Instance, Singleton<List<int>>.Instance);
    }

    /// <summary>
    /// A switch at (-2, 0) and a lamp at (2, 0), wired from the lamp's pin to the switch's.
    /// </summary>
    private static (ChipInput, ChipOutput, Wire) WireSwitchToLamp()
    {
        // The pins used are the lamp's input at world x 1.5 (pixel 490) and the switch's output at
        // x -1.5 (pixel 310).
        Place("Input", 280, 300);
        Place("Output", 520, 300);
        Run("move 490 300;press left;release left;move 310 300;press left;release left");
        return (Live<ChipInput>().Single(), Live<ChipOutput>().Single(), Live<Wire>().Single());
    }
}
