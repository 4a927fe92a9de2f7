// Stand-in for the Unity engine (no registry serves it): values and static services, only the
// members the game and the example call.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public static class Input
    {
        internal static bool buttonDown;
        public static Vector3 mousePosition;

        /// <summary>
        /// Only button 0 can read as pressed in this stub; Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && buttonDown; }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class Application
    {
        // the scene is replaced at the end of the frame
        public static void LoadLevel(string name) { Engine.pendingLevel = name; }

        /// <summary>
        /// Quit here only logs and sets Engine.quit, which stops the host loop and waits; Unity
        /// closes the player.
        /// </summary>
        public static void Quit()
        {
            Engine.Print("quit");
            Engine.quit = true;
        }
    }

    // kept in memory; 0 when unset
    public static class PlayerPrefs
    {
        public static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();

        public static int GetInt(string key) { return values.GetValueOrDefault(key); }

        public static void SetInt(string key, int value) { values[key] = value; }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();

        public static Object Load(string path) { return prefabs.GetValueOrDefault(path); }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // the upper bound is exclusive
        public static int Range(int min, int max) { return random.Next(min, max); }

        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Print(message.ToString()); }
    }

    public class WaitForSeconds
    {
        public float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
