// Stand-in for the Unity engine, not Unity itself: value types, attributes and the static helpers
// (time, input, log) the scripts call.
using System;
using System.Collections.Generic;
using static System.FormattableString;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Vector3(float x, float y) : this(x, y, 0)
        {
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString() => Invariant($"({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})");
    }

    public static class Mathf
    {
        public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
    }

    public static class Time
    {
        /// <summary>
        /// Always Engine.Step here; Unity's deltaTime is the measured length of the last frame.
        /// </summary>
        public static float deltaTime => Engine.Step;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log.Add(message?.ToString() ?? "Null");
    }

    public static class Input
    {
        /// <summary>
        /// An unset axis name gives 0 here, unlike Unity, which throws an ArgumentException for an
        /// axis that is not set up.
        /// </summary>
        public static float GetAxisRaw(string axisName) => Engine.Axes.GetValueOrDefault(axisName);

        public static bool GetKeyDown(KeyCode key) => Engine.Keys.Contains(key);
    }

    public enum KeyCode
    {
        Escape = 27,
        Space = 32
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class AsyncOperation
    {
        internal int scene;

        public bool isDone { get; internal set; }

        public float progress { get; internal set; }
    }

    public class Coroutine
    {
    }
}
