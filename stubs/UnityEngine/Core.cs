// Stand-in for the Unity engine (not Unity): maths, time, input, random numbers and the log.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    /// <summary>A rotation kept as its Euler angles.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion identity => default;

        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
    }

    public static class Mathf
    {
        public static int Abs(int value) => System.Math.Abs(value);
    }

    public static class Random
    {
        private static readonly System.Random generator = new System.Random();

        /// <summary>An int from min up to max, max excluded.</summary>
        public static int Range(int min, int max) => generator.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    public static class Time
    {
        public static float deltaTime => Engine.FrameLength;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public enum KeyCode
    {
        Return, Tab, Space, UpArrow, DownArrow, RightArrow, LeftArrow, RightControl
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);

        /// <summary>True only in the frame the key went down.</summary>
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        /// <summary>True only in the frame the key came up.</summary>
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);

        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
        }
    }
}
