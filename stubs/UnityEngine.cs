// Stand-in for Unity (UnityEngine, UnityEngine.UI, UnityEngine.SocialPlatforms): only the members
// that the scripts in src/ and the example call. The example in example/ plays the engine's part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace UnityEngine
{
    public class MonoBehaviour { }

    public class GameObject
    {
        // The objects of the loaded scene, in the order the example lays them out.
        public static readonly List<GameObject> Loaded = new();

        public readonly string name;

        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            Loaded.Add(this);
        }

        public static GameObject Find(string name) => Loaded.Find(o => o.activeSelf && o.name == name);

        public void SetActive(bool value) => activeSelf = value;
    }

    // A blank placeholder: the game's sounds are not shipped.
    public class AudioClip
    {
        public string name;
    }

    public class AudioSource
    {
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("Plays " + clip.name);
    }

    // Kept in a small file, as on a device; PLAYERPREFS_FILE names it.
    public static class PlayerPrefs
    {
        static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

        static Dictionary<string, int> Load() => File.Exists(Path)
            ? File.ReadAllLines(Path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new();

        public static int GetInt(string key) => Load().GetValueOrDefault(key);

        public static void SetInt(string key, int value)
        {
            var prefs = Load();
            prefs[key] = value;
            File.WriteAllLines(Path, prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>
        /// Settable here, unlike Unity, where it is read-only.
        /// </summary>
        public static NetworkReachability internetReachability { get; set; } =
            NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up
                && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;

        public static event Action quitting;

        /// <summary>
        /// Only raises quitting; Unity also ends the player.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1;
    }

    public static class Random
    {
        static readonly System.Random random = new();

        public static int Range(int min, int max) => random.Next(min, max);
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }
}
