using System.Linq;
using Rewired.Demos;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene, one clock and one input state: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test per job, each in the example's scene for it.
public class JobTests
{
    [Fact]
    public void DoorPuzzleFlipsTintsOpensAndResets()
    {
        var scene = new DoorPuzzleScene();
        DoorBreakerGame game = scene.Game;
        SpriteRenderer button = game.Buttons[0];
        game.SetDoor(scene.Door);
        game.CountdownTick();
        Assert.False(scene.Door.Open);
        Assert.True(scene.Door.myCollider.enabled);

        // Flipping one switch turns its sprite upside down, but the door opens only after every
        // other switch is flipped as well, and opening disables its collider.
        game.FlipSwitch(button);
        Assert.True(button.flipY);
        Assert.False(scene.Door.Open);
        foreach (SpriteRenderer other in game.Buttons.Skip(1))
            game.FlipSwitch(other);
        Assert.True(scene.Door.Open);
        Assert.False(scene.Door.myCollider.enabled);

        // Flipping the same switch again clears flipY, so switches toggle.
        game.FlipSwitch(button);
        Assert.False(button.flipY);
        // A blend of yellow (1, 0.92, 0.016) and grey (0.5, 0.5, 0.5).
        Color tint = button.color;
        // Red between grey's 0.5 and yellow's 1, and blue between yellow's 0.016 and grey's 0.5,
        // hold for any blend of the two. Alpha stays 1.
        Assert.InRange(tint.r, 0.5f, 1f);
        Assert.InRange(tint.b, 0.015f, 0.5f);
        Assert.Equal(1f, tint.a);

        // ScheduleReset turns off the game's collider, deactivates child 1 and hides child 2's
        // sprite at once, with no frame in between.
        game.ScheduleReset();
        Assert.False(game.GetComponent<BoxCollider2D>().enabled);
        Assert.False(game.transform.GetChild(1).gameObject.activeSelf);
        Assert.False(game.transform.GetChild(2).GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void PowerSliderHidesSabotagedSlotsDragsWithinRangeAndConnects()
    {
        var scene = new PowerSliderScene();
        // Slot 2 is marked sabotaged before Begin, so the game hides that slot's child and
        // disables its slider button. The Distribute instance, which gets no task, still shows the
        // slot.
        scene.Task.SetSabotage[2] = true;
        DivertPowerMinigame game = scene.Begin();
        Assert.Same(scene.Task, game.MyTask);
        Assert.Null(scene.Distribute.MyTask);
        Assert.False(game.transform.GetChild(2).GetChild(1).gameObject.activeSelf);
        Assert.True(scene.Distribute.transform.GetChild(2).GetChild(1).gameObject.activeSelf);
        Assert.False(game.Sliders[2].GetComponent<PassiveButton>().enabled);

        Transform slider = game.Sliders[0].transform;
        // Pointing at the slider grabs it. Moving the pointer 0.4 world units up puts it at local
        // y -0.1, and moving it 3 units up holds it at 0.5, the top of its range.
        scene.PointAt(slider.position);
        scene.PointAt(slider.position + new Vector3(0f, 0.4f, 0f));
        Assert.Equal(-0.1f, slider.localPosition.y, 3);
        scene.PointAt(slider.position + new Vector3(0f, 3f, 0f));
        Assert.Equal(0.5f, slider.localPosition.y, 3);

        // Only slider 0 was raised, so only the first of the six grid entries is true. The slider
        // is then locked and set back to local y 0.
        game.ConnectWires();
        Assert.Equal(new[] { true, false, false, false, false, false }, scene.Task.PowerGrid);
        Assert.False(game.Sliders[0].GetComponent<PassiveButton>().enabled);
        Assert.Equal(0f, slider.localPosition.y);
    }

    [Fact]
    public void SensorDoorOpensOverTimeAndClosesWithItsSound()
    {
        SensorDoor door = new SensorDoorScene().Door;
        // After ToggleDoor, a 0.5 s frame leaves the left side at x scale 0.5, and 2 s more bring
        // the right side to -1.
        door.ToggleDoor();
        Engine.Frame(0.5f, door);
        Assert.Equal(0.5f, door.LeftSide.transform.localScale.x, 3);
        Engine.Frame(2f, door);
        Assert.Equal(-1f, door.RightSide.transform.localScale.x, 3);

        // SetUvs writes shader floats. Once the door is fully open, the left side scrolls to 81.44
        // and the right side's size is 0.
        door.SetUvs();
        Assert.Equal(81.44f, door.LeftSide.material.GetFloat("_ScrollX"), 3);
        Assert.Equal(0f, door.RightSide.material.GetFloat("_SizeX"));

        // ReleaseDoorLock ends the opening, moves the left side to layer 9 and plays OpenSound
        // through the last SoundEffect under SoundManager. After a 0.1 s frame, that effect sits
        // at the door's x.
        door.ReleaseDoorLock();
        Assert.False(door.Opening);
        Assert.Equal(9, door.LeftSide.gameObject.layer);
        SoundEffect sound = SoundManager.Instance.GetComponentsInChildren<SoundEffect>().Last();
        Assert.Same(door.OpenSound, sound.Clip);
        Engine.Frame(0.1f, sound);
        Assert.Equal(door.transform.position.x, sound.transform.position.x);
    }

    [Fact]
    public void AlphaBlinkSwingsAlphaOverItsPeriod()
    {
        AlphaBlink blink = new EffectsScene().Blink;
        Engine.Call(blink, "Start");
        // A quarter period puts the sine at its top: full alpha; three quarters at its bottom.
        Engine.Frame(0.6f - Time.time % 0.6f + 0.15f, blink);
        Assert.Equal(1f, blink.GetComponent<SpriteRenderer>().color.a, 2);
        Engine.Frame(0.3f, blink);
        // 0.3 s later, at three quarters of the period, alpha bottoms out at 0.625 rather than 0.
        // The blink therefore swings between 0.625 and 1.
        Assert.Equal(0.625f, blink.GetComponent<SpriteRenderer>().color.a, 2);
    }

    [Fact]
    public void MeshFlipbookStepsThroughItsFrames()
    {
        MeshAnimator flipbook = new EffectsScene().Flipbook;
        Engine.Call(flipbook, "Start");
        // Across two 0.25 s steps the flipbook shows Frame3 and then Frame2.
        Engine.Frame(0.25f, flipbook);
        Assert.Equal("Frame3", flipbook.GetComponent<MeshFilter>().mesh.name);
        Engine.Frame(0.25f, flipbook);
        Assert.Equal("Frame2", flipbook.GetComponent<MeshFilter>().mesh.name);
    }

    [Fact]
    public void PooledParticleRecyclesSpinsAndHidesAtAWall()
    {
        var scene = new EffectsScene();
        PlayerParticle particle = scene.Particle;
        // RecycleParticle emits 8 particles, plays Poof, picks a distance from 40 to 75 and a spin
        // of size 5 to 10 in either direction, and halves the scale.
        particle.RecycleParticle();
        Assert.Equal(8, particle.GetComponent<ParticleSystem>().particleCount);
        Assert.Equal("Poof", particle.GetComponent<Animator>().playingState);
        Assert.InRange(particle.maxDistance, 40f, 75f);
        Assert.InRange(Mathf.Abs(particle.angularVelocity), 5f, 10f);
        Assert.Equal(0.5f, particle.transform.localScale.x);

        particle.FadeIn3();
        // Adding 360 and taking the remainder maps a negative spin into the 0 to 360 range that
        // eulerAngles reports; for example, -7 becomes 353.
        Assert.Equal((particle.angularVelocity + 360f) % 360f, particle.transform.eulerAngles.z, 2);

        // ToggleTrail leaves the particle active while the wall is off and deactivates it once the
        // wall is active.
        particle.ToggleTrail();
        Assert.True(particle.gameObject.activeSelf);
        scene.Wall.gameObject.SetActive(true);
        particle.ToggleTrail();
        Assert.False(particle.gameObject.activeSelf);
    }

    [Fact]
    public void StoreButtonShowsItemMarkAndName()
    {
        var scene = new StoreButtonScene();
        PurchaseButton button = scene.Button;
        // The last argument decides PurchasedIcon: true shows it and false hides it. The head
        // image comes from the product item's NeutralSprite and the name text from the display
        // name passed in.
        button.SetItem(scene.Product, "hat_party", "$0.99", "Party Hat", true);
        Assert.Same(scene.Product.Item.NeutralSprite, button.CrewHeadImage.sprite);
        Assert.True(button.PurchasedIcon.gameObject.activeSelf);
        Assert.Equal("Party Hat", button.NameText.DisplayedText);

        button.SetItem(scene.Product, "hat_party", "$0.99", "Party Hat", false);
        Assert.False(button.PurchasedIcon.gameObject.activeSelf);
    }

    [Fact]
    public void FontDescriptorIsParsedWithTheExtensionsAdjustments()
    {
        FontData font = FontDataFactory.CreateFontData(new TextAsset(FontScene.Descriptor), FontScene.Extension());
        Assert.Equal(32, font.Info.Size);
        Assert.Equal(new Vector4(2f, 1f, 4f, 3f), font.Info.Padding);
        Assert.Equal(new[] { 36, 28, 256, 128 }, new[] { font.Common.LineHeight, font.Common.Base, font.Common.ScaleW, font.Common.ScaleH });
        Assert.Equal(new[] { 0, 1 }, font.Pages.Keys);
        // A is on page 0 and V on page 1, matching the two page keys.
        FontCharacterData a = font.Characters['A'];
        Assert.Equal(new[] { 0, 0, 20, 24, -1, 4, 19, 0 }, new[] { a.X, a.Y, a.Width, a.Height, a.XOffset, a.YOffset, a.XAdvance, a.Page });
        Assert.Equal(1, font.Characters['V'].Page);
        // -2 + 1 (A's adjustment) + 3 (A before V) - 1 (A) - 2 (V); and -3 - 2 - 1.
        Assert.Equal(-1, font.Kernings[('A', 'V')].Amount);
        Assert.Equal(-6, font.Kernings[('V', 'A')].Amount);
    }

    [Fact]
    public void InputDemosFollowThePlayersAxesMoveAndFire()
    {
        var scene = new InputDemoScene();
        scene.Awake();
        scene.Frame(0.5f, -1f, 1f, 1f, true);
        Assert.Equal(0.5f, scene.Controller.GetAxisValue(0));
        Assert.Equal(-1f, scene.Controller.GetAxisValue(1));
        // (1, 1) is cut to length 1, at speed 2 for half a second.
        Assert.Equal(0.707f, scene.Character.transform.position.x, 3);
        Rigidbody bullet = InputDemoScene.Bullets().Single();
        // 7.071 is ten times 0.7071, the y part of the cut input.
        Assert.Equal(7.071f, bullet.velocity.y, 3);
        Assert.Equal(0.5f, bullet.transform.localScale.x);
        Engine.Frame(2.5f);
        // After 2.5 s more the bullet object has been destroyed, so it converts to false.
        Assert.False(bullet);
    }
}
