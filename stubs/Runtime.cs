// Stand-in for the Unity engine (not Unity's code): animation, audio, input, screen and the small
// static services that the scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        // Stands for the animator controller asset: the key is a trigger name, or "Name=true" /
        // "Name=false" for a bool; the value is the state reached.
        public Dictionary<string, string> transitions = new Dictionary<string, string>();
        string state = "";

        public void SetBool(string name, bool value) => Reach(name + "=" + (value ? "true" : "false"));
        public void SetTrigger(string name) => Reach(name);
        public void Play(string stateName) => state = stateName;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state);

        void Reach(string key)
        {
            if (transitions.TryGetValue(key, out var reached)) state = reached;
        }
    }

    public struct AnimatorStateInfo
    {
        readonly string state;
        internal AnimatorStateInfo(string state) => this.state = state;
        public bool IsName(string name) => name == state;
    }

    public class AudioSource : Behaviour
    {
        float startedAt;
        public bool isPlaying { get; private set; }
        public float pitch { get; set; } = 1f;
        // Playback position: Play starts the clip again from 0.
        public float time => isPlaying ? Time.time - startedAt : 0f;

        public void Play()
        {
            isPlaying = true;
            startedAt = Time.time;
        }

        public void Stop() => isPlaying = false;
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1f;
    }

    public class Camera : Behaviour
    {
    }

    public class Sprite : Object
    {
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        /// <summary>
        /// Writes the message to standard output, where Unity logs it as an error in its console.
        /// </summary>
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        public static CursorLockMode lockState;
        public static bool visible = true;
    }

    public static class Application
    {
        public static event Action quitting;
        /// <summary>
        /// This only raises quitting, so the program goes on running, whereas in a built player
        /// Unity's Quit closes the application.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1920 by 1080 size, where Unity reports the current window's size.
        /// </summary>
        public static int width = 1920;
        public static int height = 1080;
    }

    public static class Input
    {
        /// <summary>
        /// A field that the host sets, where Unity's mousePosition is read-only and follows the
        /// pointer.
        /// </summary>
        public static Vector3 mousePosition;
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        // A random point inside the sphere of radius 1.
        public static Vector3 insideUnitSphere
        {
            get
            {
                while (true)
                {
                    var point = new Vector3(Next(), Next(), Next());
                    if (point.x * point.x + point.y * point.y + point.z * point.z <= 1f) return point;
                }
            }
        }

        static float Next() => (float)(source.NextDouble() * 2 - 1);
    }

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

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
