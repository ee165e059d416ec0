/*
 * Each class builds by hand the objects one job in Program needs, wiring the scripts' public
 * fields to child objects and to settings whose positions, sizes and order the printed results
 * depend on. Building one scene destroys the root objects of the last, so a scene's fields are
 * only good until the next is made. Program reaches several objects by child index, so the order
 * of the Make calls under a parent must be kept.
 */
using System.Collections.Generic;
using System.Linq;
using Rewired;
using Rewired.Demos;
using UnityEngine;

// The scenes the jobs run in: what the engine would load from the game's scene files (there are
// none here), built by hand. Each constructor starts a new scene.

public class DoorPuzzleScene
{
    public readonly DoorBreakerGame Game;
    public readonly PlainDoor Door;

    public DoorPuzzleScene()
    {
        Engine.NewScene();
        // The game's own collider sits on its root; Program prints whether it is enabled after the
        // reset.
        Game = Engine.Make<DoorBreakerGame>("DoorBreaker");
        Game.gameObject.AddComponent<BoxCollider2D>();
        // Children are made in this order, Switches 0, Hint 1, Glow 2, which are the indices
        // Program uses.
        Transform switches = Engine.Make("Switches", Game.transform).transform;
        Engine.Make("Hint", Game.transform);
        Engine.Make<SpriteRenderer>("Glow", Game.transform);
        // Six switches under Switches, switch i at local x = i, from 0 to 5.
        Game.Buttons = Enumerable.Range(0, 6).Select(i => Engine.Make<SpriteRenderer>("Switch" + i, switches, i)).ToArray();
        Door = Engine.Make<PlainDoor>("Door");
        Door.myCollider = Door.gameObject.AddComponent<BoxCollider2D>();
    }
}

public class PowerSliderScene
{
    public readonly DivertPowerMetagame Wrapper;
    public readonly DivertPowerMinigame Distribute;
    public readonly DivertPowerMinigame Receive;
    public readonly DivertPowerTask Task;

    public PowerSliderScene()
    {
        Engine.NewScene();
        GameObject camera = Engine.Make("Main Camera");
        // The MainCamera tag is what Camera.main looks for, and Engine.PointAt reads the view
        // through it.
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        // The prefabs lie off screen; Begin copies one under the wrapper.
        Distribute = Prefab("DistributePower", 100f);
        Receive = Prefab("ReceivePower", 200f);
        Wrapper = Engine.Make<DivertPowerMetagame>("DivertPower");
        Wrapper.DistributePrefab = Distribute;
        Wrapper.ReceivePrefab = Receive;
        // The task is its own object; Program sets its sabotage and target before calling Begin.
        Task = Engine.Make<DivertPowerTask>("Task");
    }

    // Six slots: a slider that runs between -0.5 and 0.5 over its slot, a gauge and a wire.
    static DivertPowerMinigame Prefab(string name, float x)
    {
        var game = Engine.Make<DivertPowerMinigame>(name, null, x);
        game.SliderY = new FloatRange(-0.5f, 0.5f);
        game.SliderOrder = Enumerable.Range(0, 6).Select(i => (SliderPart)i).ToArray();
        game.Sliders = new Collider2D[6];
        game.Gauges = new VerticalGauge[6];
        game.Wires = new LineRenderer[6];
        for (int i = 0; i < 6; i++)
        {
            // Slot i stands at x = -1.25 + 0.5i: slot 0 at -1.25, slot 5 at 1.25, centred on the
            // minigame.
            Transform slot = Engine.Make("Slot" + i, game.transform, -1.25f + 0.5f * i).transform;
            // Each slider starts at local y -0.5, the bottom of SliderY, with a 0.3 by 0.3 hit
            // box.
            var slider = Engine.Make<BoxCollider2D>("Slider" + i, slot, 0f, -0.5f);
            slider.size = new Vector2(0.3f, 0.3f);
            slider.gameObject.AddComponent<PassiveButton>();
            // SliderID ties the slider to part i; its targetHeight of 0.25 lies inside the -0.5 to
            // 0.5 range.
            var id = slider.gameObject.AddComponent<SliderID>();
            id.sliderId = (SliderPart)i;
            id.targetHeight = 0.25f;
            game.Sliders[i] = slider;
            // Slot children come in the order Slider 0, Gauge 1, Wire 2; the gauge sits at y 1,
            // above the slider's travel.
            game.Gauges[i] = Engine.Make<VerticalGauge>("Gauge" + i, slot, 0f, 1f);
            game.Wires[i] = Engine.Make<LineRenderer>("Wire" + i, slot);
        }
        return game;
    }

    // The copy Begin put under the wrapper.
    public DivertPowerMinigame Playing => Wrapper.GetComponentsInChildren<DivertPowerMinigame>().Single();

    public DivertPowerMinigame Begin()
    {
        Wrapper.Begin(Task);
        // Playing uses Single, which throws unless exactly one minigame lies under the wrapper;
        // the prefabs are roots, so they are not counted.
        return Playing;
    }

    // The mouse moves over a point of the world, then the game's physics step runs.
    public void PointAt(Vector3 world)
    {
        Engine.PointAt(world);
        // FixedUpdate runs after the mouse moves, so the step reads the new position.
        Engine.Call(Playing, "FixedUpdate");
    }
}

public class SensorDoorScene
{
    public readonly SensorDoor Door;

    public SensorDoorScene()
    {
        Engine.NewScene();
        Door = Engine.Make<SensorDoor>("SensorDoor", null, 3f, 1f);
        Door.LeftSide = Engine.Make<SpriteRenderer>("Left", Door.transform, -0.5f);
        Door.RightSide = Engine.Make<SpriteRenderer>("Right", Door.transform, 0.5f);
        // With OpenDuration 2 s, Program's five half-second frames run 0.5 s past it.
        Door.OpenDuration = 2f;
        Door.OpenSound = new AudioClip { name = "DoorOpen" };
        Door.CloseSound = new AudioClip { name = "DoorClose" };
    }
}

public class EffectsScene
{
    public readonly AlphaBlink Blink;
    public readonly MeshAnimator Flipbook;
    public readonly PlayerParticle Particle;
    public readonly BoxCollider2D Wall;

    public EffectsScene()
    {
        Engine.NewScene();
        // The SpriteRenderer is added first on the same object, and Program prints its colour's
        // alpha.
        Blink = Engine.Make<SpriteRenderer>("Blink").gameObject.AddComponent<AlphaBlink>();
        Flipbook = Engine.Make<MeshFilter>("Flipbook").gameObject.AddComponent<MeshAnimator>();
        Flipbook.Frames = Enumerable.Range(0, 4).Select(i => new Mesh { name = "Frame" + i }).ToArray();
        Flipbook.frameRate = 12f;
        // A 32-unit sprite casts its rays 15 units; the wall stands 10 units to the right.
        Particle = Engine.Make<PlayerParticle>("Particle", null, 50f, 50f);
        Particle.myRend = Particle.gameObject.AddComponent<SpriteRenderer>();
        Particle.myRend.size = new Vector2(32f, 32f);
        Particle.gameObject.AddComponent<Animator>();
        Particle.gameObject.AddComponent<ParticleSystem>().emission.SetBurst(0, new ParticleSystem.Burst(0f, 8));
        // The wall stands at (60, 50), 10 units right of the particle at (50, 50); its 1 by 40
        // size spans y 30 to 70, across the particle's height.
        Wall = Engine.Make<BoxCollider2D>("Wall", null, 60f, 50f);
        Wall.size = new Vector2(1f, 40f);
        Wall.tag = "Wall";
        // It stays off until Program switches it on between the two ToggleTrail calls.
        Wall.gameObject.SetActive(false);
    }
}

public class StoreButtonScene
{
    public readonly PurchaseButton Button;
    public readonly ValueHolder13 Product;

    public StoreButtonScene()
    {
        Engine.NewScene();
        Button = Engine.Make<PurchaseButton>("PurchaseButton");
        Button.CrewHeadImage = Engine.Make<SpriteRenderer>("CrewHead", Button.transform);
        Button.PurchasedIcon = Engine.Make<SpriteRenderer>("Purchased", Button.transform);
        Button.NameText = Engine.Make<TextRenderer>("Name", Button.transform);
        // The product's item carries a sprite named PartyHat, and its label matches the name
        // passed to SetItem.
        Product = new ValueHolder13 { Label = "Party Hat", Item = new ContextInfo { NeutralSprite = new Sprite { name = "PartyHat" } } };
    }
}

public static class FontScene
{
    // A descriptor in the order FontDataFactory reads: info, common, padding, pages, the count
    // line, glyphs, kernings.
    public const string Descriptor = @"info face=""Example"" size=32
common lineHeight=36 base=28 scaleW=256 scaleH=128
padding=1,2,3,4
page id=0 file=""example_0.png""
page id=1 file=""example_1.png""
chars count=2
char id=65 x=0 y=0 width=20 height=24 xoffset=-1 yoffset=4 xadvance=19 page=0 chnl=15
char id=86 x=20 y=0 width=21 height=24 xoffset=0 yoffset=4 xadvance=20 page=1 chnl=15
kern first=65 second=86 amount=-2
kern first=86 second=65 amount=-3";

    // 'A' adds 1 to its pairs and 3 more when 'V' follows; 'A' and 'V' each take 1 and 2 off
    // every pair they are in.
    public static FontExtensionData Extension()
    {
        // One slot per character code 0 to 127, all zero except code 86, 'V', which gets 3.
        var kernings = new List<int>(new int[128]);
        kernings[86] = 3;
        var extension = new FontExtensionData { FontName = "Example" };
        extension.kernings = new List<KerningPair> { new KerningPair { character = 'A', OffsetAdjustment = 1, kernings = kernings } };
        extension.Offsets = new List<OffsetAdjustment> { new OffsetAdjustment { Character = 'A', Amount = 1 }, new OffsetAdjustment { Character = 'V', Amount = 2 } };
        return extension;
    }
}

public class InputDemoScene
{
    public readonly Player Player = new Player(0);
    public readonly CustomController Controller = new CustomController(2, 1) { tag = "Touch" };
    public readonly CustomControllerDemo ControllerDemo;
    public readonly CustomControllerDemo_Player Character;

    // The input manager's setup: its actions, one player and one custom controller.
    public InputDemoScene()
    {
        Engine.NewScene();
        ReInput.isReady = true;
        // ReInput is static, so its lists are cleared before filling to drop anything a previous
        // scene added.
        ReInput.mapping.Actions.Clear();
        // Action ids 0 to 3 match the four Player.Axes slots Frame writes, and 10 is the button id
        // it presses for fire.
        ReInput.mapping.Actions.AddRange(new[] { new InputAction(0, "Horizontal"), new InputAction(1, "Vertical"),
            new InputAction(2, "Move Horizontal"), new InputAction(3, "Move Vertical"), new InputAction(10, "Fire") });
        ReInput.players.Players.Clear();
        ReInput.players.Players.Add(Player);
        ReInput.controllers.Controllers.Clear();
        ReInput.controllers.Controllers.Add(Controller);
        ControllerDemo = Engine.Make<CustomControllerDemo>("CustomControllerDemo");
        ControllerDemo.controllerTag = "Touch";
        Character = Engine.Make<CharacterController>("Character").gameObject.AddComponent<CustomControllerDemo_Player>();
        Character.speed = 2f;
        Character.bulletSpeed = 10f;
        // The bullet prefab waits at y -100, well away from the character; Unity names copies of
        // it Bullet(Clone), the name Bullets filters on.
        Character.bulletPrefab = Engine.Make<Rigidbody>("Bullet", null, 0f, -100f).gameObject;
        Character.bulletPrefab.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
    }

    public void Awake()
    {
        Engine.Call(ControllerDemo, "Awake");
        Engine.Call(Character, "Awake");
    }

    // One frame in which the player holds the sticks so and presses fire or not.
    public void Frame(float horizontal, float vertical, float moveHorizontal, float moveVertical, bool fire)
    {
        Player.Axes[0] = horizontal;
        Player.Axes[1] = vertical;
        Player.Axes[2] = moveHorizontal;
        Player.Axes[3] = moveVertical;
        // Pressed buttons are cleared every frame, so fire counts only in frames that ask for it.
        Player.ButtonsPressed.Clear();
        if (fire) Player.ButtonsPressed.Add(10);
        // Every frame lasts 0.5 s; ControllerDemo's Update runs before Character's.
        Engine.Frame(0.5f, ControllerDemo, Character);
    }

    // The bullets fired so far.
    public static Rigidbody[] Bullets() => Object.FindObjectsOfType<Rigidbody>().Where(r => r.gameObject.name == "Bullet(Clone)").ToArray();
}
