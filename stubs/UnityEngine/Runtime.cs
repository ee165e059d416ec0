// Stand-in for the engine's frame clock, input, random numbers and log (Time, Input, Random, Debug).
// The program that plays the engine's loop sets the clock and the input before each frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; set; }
        public static float deltaTime { get; set; }
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; set; }

        // The mouse buttons let go of during the current frame.
        public static readonly HashSet<int> ReleasedMouseButtons = new HashSet<int>();

        public static bool GetMouseButtonUp(int button) => ReleasedMouseButtons.Contains(button);
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        // Both ends can come out.
        public static float Range(float min, float max) => min + (float)(generator.Next(0, 16777217) / 16777216.0) * (max - min);

        // The upper end is left out.
        public static int Range(int min, int max) => max > min ? generator.Next(min, max) : min;
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }
}
