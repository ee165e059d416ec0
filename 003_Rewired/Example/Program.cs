/*
 * Runs the jobs one after another in the order Main lists them and prints what each left behind.
 * Every job except Font builds its scene first, which destroys the root objects of the job before,
 * then drives scripts with direct calls, Engine.Call and Engine.Frame. The clock in Time and
 * ReInput's lists are static and outlive a scene, so Time.time keeps adding up across jobs.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Runs each job of the engine scripts on the engine stand-in, playing the engine's part, and
/// prints what the scripts did.
/// </summary>
public static class Program
{
    public static void Main()
    {
        DoorPuzzle();
        PowerSlider();
        SensorDoor();
        Effects();
        StoreButton();
        // Font needs no scene: it parses FontScene's descriptor and extension alone.
        Font();
        InputDemos();
    }

    static void DoorPuzzle()
    {
        var scene = new DoorPuzzleScene();
        DoorBreakerGame game = scene.Game;
        game.SetDoor(scene.Door);
        game.CountdownTick();
        Console.WriteLine($"Door puzzle: door set, countdown closes it: door open = {scene.Door.Open}, blocking = {scene.Door.myCollider.enabled}");
        game.FlipSwitch(game.Buttons[0]);
        Console.WriteLine($"  switch 0 flipped: flipY = {game.Buttons[0].flipY}, door open = {scene.Door.Open}, blocking = {scene.Door.myCollider.enabled}");
        // The same switch is flipped a second time, so this print shows switch 0 after two flips.
        game.FlipSwitch(game.Buttons[0]);
        Console.WriteLine($"  switch 0 flipped back: flipY = {game.Buttons[0].flipY}, tint {game.Buttons[0].color}");
        game.ShowHint();
        Console.WriteLine($"  hint flips all six: {string.Join(" ", game.Buttons.Select(b => b.flipY ? "up" : "down"))}, door open = {scene.Door.Open}");
        game.ScheduleReset();
        // By the order DoorPuzzleScene makes them, child 1 of the game is Hint and child 2 is
        // Glow.
        Console.WriteLine($"  reset: collider on = {game.GetComponent<BoxCollider2D>().enabled}, hint shown = {game.transform.GetChild(1).gameObject.activeSelf}, glow on = {game.transform.GetChild(2).GetComponent<SpriteRenderer>().enabled}");
    }

    static void PowerSlider()
    {
        var scene = new PowerSliderScene();
        // Sabotage and target go on the task before Begin receives it.
        scene.Task.SetSabotage[2] = true;
        // SystemTypes names only Comms, which is 0, so the cast value 1 has no name and the print
        // shows the number.
        scene.Task.TargetSystem = (SystemTypes)1;
        DivertPowerMinigame game = scene.Begin();
        Console.WriteLine($"Power slider: wrapper made {game.gameObject.name} for a task aimed at system {scene.Task.TargetSystem}");
        // In the layout the scene's Prefab builds, child 2 is Slot2 and its child 1 is Gauge2.
        Console.WriteLine($"  sabotaged slot 2: gauge shown = {game.transform.GetChild(2).GetChild(1).gameObject.activeSelf}, slider usable = {game.Sliders[2].GetComponent<PassiveButton>().enabled}");
        Transform slider = game.Sliders[0].transform;
        // The slider starts at local y -0.5, the bottom of SliderY; the mouse first lands on it,
        // then moves 0.4 up, each move followed by one FixedUpdate.
        scene.PointAt(slider.position);
        scene.PointAt(slider.position + new Vector3(0f, 0.4f, 0f));
        Console.WriteLine($"  slider 0 dragged up 0.4: at {slider.localPosition.y:F2}");
        // Three units up lies far past 0.5, the top of SliderY.
        scene.PointAt(slider.position + new Vector3(0f, 3f, 0f));
        Console.WriteLine($"  dragged far above: held at the top, {slider.localPosition.y:F2}");
        game.ConnectWires();
        Console.WriteLine($"  connected: power grid {string.Join(" ", scene.Task.PowerGrid.Select(p => p ? 1 : 0))}, slider usable = {game.Sliders[0].GetComponent<PassiveButton>().enabled}");
    }

    static void SensorDoor()
    {
        SensorDoor door = new SensorDoorScene().Door;
        door.ToggleDoor();
        // Five 0.5 s frames reach 2.5 s, half a second past the scene's OpenDuration of 2 s.
        for (int i = 1; i <= 5; i++)
        {
            Engine.Frame(0.5f, door);
            Console.WriteLine($"Sensor door opening, {i * 0.5f:F1} s: halves scaled {door.LeftSide.transform.localScale.x:F2}");
        }
        door.SetUvs();
        Console.WriteLine($"  material: _ScrollX {door.LeftSide.material.GetFloat("_ScrollX")}, _SizeX {door.LeftSide.material.GetFloat("_SizeX")}");
        door.ReleaseDoorLock();
        SoundEffect sound = SoundManager.Instance.GetComponentsInChildren<SoundEffect>().Last();
        Engine.Frame(0.5f, sound);
        Console.WriteLine($"  lock released: closing on layer {door.LeftSide.gameObject.layer}, sound {sound.Clip.name} at {sound.transform.position}");
    }

    static void Effects()
    {
        var scene = new EffectsScene();
        // Start runs once on both scripts before any frame.
        Engine.Call(scene.Blink, "Start");
        Engine.Call(scene.Flipbook, "Start");
        for (int i = 0; i < 4; i++)
        {
            // The four frames add 0.15 s each, 0.6 s in all; at a frameRate of 12 that is 1.8
            // flipbook frames per step.
            Engine.Frame(0.15f, scene.Blink, scene.Flipbook);
            Console.WriteLine($"Effects, frame {i}: blink alpha {scene.Blink.GetComponent<SpriteRenderer>().color.a:F3}, flipbook shows {scene.Flipbook.GetComponent<MeshFilter>().mesh.name}");
        }
        PlayerParticle particle = scene.Particle;
        particle.RecycleParticle();
        Console.WriteLine($"  particle recycled: burst of {particle.GetComponent<ParticleSystem>().particleCount}, plays {particle.GetComponent<Animator>().playingState}, spins {particle.angularVelocity}/step, reach {particle.maxDistance:F1}");
        particle.FadeIn3();
        particle.FadeIn3();
        Console.WriteLine($"  two steps later: turned to {particle.transform.eulerAngles.z:F0} degrees");
        particle.ToggleTrail();
        // The wall is switched on between the two ToggleTrail calls, 10 units right of the
        // particle.
        scene.Wall.gameObject.SetActive(true);
        Console.WriteLine($"  no wall in reach: particle shown = {particle.gameObject.activeSelf}");
        particle.ToggleTrail();
        Console.WriteLine($"  wall 10 units away: particle shown = {particle.gameObject.activeSelf}");
    }

    static void StoreButton()
    {
        var scene = new StoreButtonScene();
        scene.Button.SetItem(scene.Product, "hat_party", "$0.99", "Party Hat", true);
        PurchaseButton button = scene.Button;
        Console.WriteLine($"Store button: shows {button.CrewHeadImage.sprite.name}, named '{button.NameText.DisplayedText}', purchased mark shown = {button.PurchasedIcon.gameObject.activeSelf}");
    }

    static void Font()
    {
        FontData font = FontDataFactory.CreateFontData(new TextAsset(FontScene.Descriptor), FontScene.Extension());
        Console.WriteLine($"Font: size {font.Info.Size}, padding {font.Info.Padding}, line height {font.Common.LineHeight}, pages {string.Join(",", font.Pages.Keys)}");
        foreach (FontCharacterData c in font.Characters.Values)
            Console.WriteLine($"  glyph {(char)c.Id}: {c.Width}x{c.Height} at ({c.X},{c.Y}), advance {c.XAdvance}, page {c.Page}");
        foreach (FontKerning k in font.Kernings.Values)
            Console.WriteLine($"  kerning {(char)k.First}{(char)k.Second}: {k.Amount}");
    }

    static void InputDemos()
    {
        var scene = new InputDemoScene();
        scene.Awake();
        // The first argument is the horizontal axis, not a time: horizontal 0.5, vertical -1, both
        // move axes 1 and fire held, all in one 0.5 s frame.
        scene.Frame(0.5f, -1f, 1f, 1f, true);
        Console.WriteLine($"Input demos: custom controller axes {scene.Controller.GetAxisValue(0)}, {scene.Controller.GetAxisValue(1)}");
        // Single throws unless exactly one Bullet(Clone) exists, so this fails if no shot or
        // several were fired.
        Rigidbody bullet = InputDemoScene.Bullets().Single();
        Console.WriteLine($"  character moved to {scene.Character.transform.position}, fired a bullet at {bullet.velocity}");
        // With no scripts passed, no Update runs; the clock only moves on 2.5 s.
        Engine.Frame(2.5f);
        // !bullet uses Unity's object test, which is true once the bullet object has been
        // destroyed.
        Console.WriteLine($"  2.5 s later the bullet is gone: {!bullet}");
    }
}
