/*
 * Covers the branches the job tests do not reach. For the power slider: the Comms variant, a
 * missed grab, the bottom of the range and a missing camera. For the sensor door: the OnEnable
 * restore and a zero duration. Also the blink falling back to a mesh, which colliders hide a
 * particle, the descriptor parts the font parser needs and where kerning lines stop. Finally, the
 * input demos when the library is not ready, when there is no custom controller, and under a
 * partial tilt.
 */
using Rewired;
using UnityEngine;
using Xunit;

// The rules and branches the jobs rest on.
public class PowerSliderRules
{
    [Fact]
    public void CommsTargetGetsTheReceivingVariant()
    {
        var scene = new PowerSliderScene();
        // With Comms as the target, the wrapper instantiates the receiving prefab, whose clone
        // name the test checks.
        scene.Task.TargetSystem = SystemTypes.Comms;
        scene.Wrapper.Begin(scene.Task);
        Assert.Equal("ReceivePower(Clone)", scene.Playing.gameObject.name);
    }

    [Fact]
    public void AMissGrabsNothingAndASliderHoldsAtTheBottomOfItsRange()
    {
        var scene = new PowerSliderScene();
        DivertPowerMinigame game = scene.Begin();
        Transform slider = game.Sliders[1].transform;
        // Pointing at empty space grabs nothing, so ConnectWires writes no grid.
        scene.PointAt(new Vector3(4f, 4f, 0f));
        game.ConnectWires();
        Assert.Null(scene.Task.PowerGrid);

        scene.PointAt(slider.position);
        scene.PointAt(slider.position + new Vector3(0f, 0.4f, 0f));
        // Dragging 3 units below the grab point stops the slider at -0.5, the bottom of its range
        // and the mirror of the 0.5 top.
        scene.PointAt(slider.position - new Vector3(0f, 3f, 0f));
        Assert.Equal(-0.5f, slider.localPosition.y, 3);
    }

    [Fact]
    public void WithoutACameraAHeldSliderIsPinnedAtTheTopUntilLetGo()
    {
        var scene = new PowerSliderScene();
        DivertPowerMinigame game = scene.Begin();
        Transform slider = game.Sliders[3].transform;
        scene.PointAt(slider.position);
        // With no main camera left, FixedUpdate puts the held slider at 0.5, the top of its range.
        Object.Destroy(Camera.main.gameObject);
        Engine.Call(game, "FixedUpdate");
        Assert.Equal(0.5f, slider.localPosition.y);

        // Releasing button 0 lets go, and ConnectWires afterwards still writes no grid, so the
        // pinned position alone connects nothing.
        Input.ReleasedMouseButtons.Add(0);
        Engine.Call(game, "FixedUpdate");
        game.ConnectWires();
        Assert.Null(scene.Task.PowerGrid);
    }
}

public class SensorDoorRules
{
    [Fact]
    public void OnEnableRestoresTheOpenScaleOnlyWhenFullyOpen()
    {
        SensorDoor door = new SensorDoorScene().Door;
        door.ToggleDoor();
        Engine.Frame(0.5f, door);
        // OnEnable in the middle of opening puts the left side back at 1. After full opening it
        // restores -1 even though the scale was reset, so only a fully open door keeps its open
        // scale.
        door.OnEnable();
        Assert.Equal(1f, door.LeftSide.transform.localScale.x);

        Engine.Frame(2f, door);
        door.LeftSide.transform.localScale = Vector3.one;
        door.OnEnable();
        Assert.Equal(-1f, door.LeftSide.transform.localScale.x);
    }

    [Fact]
    public void AZeroOpenDurationOpensAtOnce()
    {
        SensorDoor door = new SensorDoorScene().Door;
        door.OpenDuration = 0f;
        // A single 0.01 s frame is enough: with a duration of 0, the door is fully open at once.
        door.ToggleDoor();
        Engine.Frame(0.01f, door);
        Assert.Equal(-1f, door.RightSide.transform.localScale.x);
    }
}

public class EffectRules
{
    [Fact]
    public void WithoutASpriteTheBlinkTintsTheMeshMaterial()
    {
        // The fresh scene holds only a MeshRenderer object, so AlphaBlink, finding no sprite,
        // tints the mesh material. The 0.45 s step, three quarters of 0.6, reaches the same 0.625
        // low point.
        Engine.NewScene();
        var mesh = Engine.Make<MeshRenderer>("Blink");
        var blink = mesh.gameObject.AddComponent<AlphaBlink>();
        Engine.Call(blink, "Start");
        Engine.Frame(0.6f - Time.time % 0.6f + 0.45f, blink);
        Assert.Equal(0.625f, mesh.material.color.a, 2);
    }

    [Fact]
    public void OnlySolidWallsAndFloorsHideAParticle()
    {
        var scene = new EffectsScene();
        scene.Wall.gameObject.SetActive(true);
        // A trigger collider leaves the particle active, and so does a solid collider left
        // Untagged. Only the solid one tagged Floor hides it.
        scene.Wall.isTrigger = true;
        scene.Particle.ToggleTrail();
        Assert.True(scene.Particle.gameObject.activeSelf);

        scene.Wall.isTrigger = false;
        scene.Wall.tag = "Untagged";
        scene.Particle.ToggleTrail();
        Assert.True(scene.Particle.gameObject.activeSelf);

        scene.Wall.tag = "Floor";
        scene.Particle.ToggleTrail();
        Assert.False(scene.Particle.gameObject.activeSelf);
    }
}

public class FontRules
{
    [Theory]
    [InlineData("info face", "font face")]
    [InlineData(" scaleH=128", "")]
    [InlineData(" chnl=15\nchar id=86", "\nchar id=86")]
    [InlineData("kern first=86 second=65", "kern first=86")]
    [InlineData("chars count=2", "")]
    public void ADescriptorMissingAPartGivesNoFont(string part, string replacement)
    {
        // Line endings are made LF first so every replacement matches. Dropping the info tag, the
        // scaleH value, a char's chnl field, a kerning amount or the chars count makes
        // CreateFontData return null instead of throwing.
        string descriptor = FontScene.Descriptor.Replace("\r\n", "\n").Replace(part, replacement);
        Assert.Null(FontDataFactory.CreateFontData(new TextAsset(descriptor), null));
    }

    [Fact]
    public void KerningLinesEndAtTheFirstOtherLineAndKeepTheirAmountsWithoutAnExtension()
    {
        // Kerning lines stop at the first line of any other kind, so the kern after "last line" is
        // dropped. Without an extension, A before V keeps the descriptor's -2. Trailing blank
        // lines add no entries either.
        var text = new TextAsset(FontScene.Descriptor + "\nlast line\nkern first=65 second=65 amount=7");
        FontData font = FontDataFactory.CreateFontData(text, null);
        Assert.Equal(2, font.Kernings.Count);
        Assert.Equal(-2, font.Kernings[('A', 'V')].Amount);
        Assert.Equal(2, FontDataFactory.CreateFontData(new TextAsset(FontScene.Descriptor + "\n\n"), null).Kernings.Count);
    }
}

public class InputDemoRules
{
    [Fact]
    public void DemosRemoveThemselvesWhenTheInputLibraryIsNotReady()
    {
        var scene = new InputDemoScene();
        // When ReInput.isReady is false, Awake destroys the demo objects, which then convert to
        // false.
        ReInput.isReady = false;
        scene.Awake();
        Assert.False(scene.ControllerDemo);
        Assert.False(scene.Character);
    }

    [Fact]
    public void WithNoCustomControllerTheDemoIdles()
    {
        var scene = new InputDemoScene();
        // With the controller list cleared there is no custom controller, so the frame's axis
        // values go nowhere and axis 0 stays 0.
        ReInput.controllers.Controllers.Clear();
        scene.Awake();
        scene.Frame(1f, 1f, 0f, 0f, false);
        Assert.Equal(0f, scene.Controller.GetAxisValue(0));
    }

    [Fact]
    public void APartialTiltIsNotScaledUpAndNoPressFiresNothing()
    {
        var scene = new InputDemoScene();
        scene.Awake();
        // A 0.5 tilt is under length 1 and is not scaled up: at speed 2 over the half-second frame
        // it moves x by 0.5. With no press, no bullet exists.
        scene.Frame(0f, 0f, 0.5f, 0f, false);
        Assert.Equal(0.5f, scene.Character.transform.position.x, 3);
        Assert.Empty(InputDemoScene.Bullets());
    }
}
