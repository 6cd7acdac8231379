// A plain stand-in for the Unity engine, not the engine itself: only the members that the main menu
// calls, plus the few that the console host in host/ uses to do the engine's part (game time, the
// pending Invoke calls, the key pressed this frame, the quit request). Nothing is drawn or played:
// what a phone would show or do is printed as one line.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
        }
        public void SetActive(bool value)
        {
            activeSelf = value;
        }
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }
        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        // Calls that Invoke has scheduled, fired by the host's frames once game time reaches Due.
        public static readonly List<(MonoBehaviour Target, string Method, float Due)> Pending = new List<(MonoBehaviour, string, float)>();

        public void Invoke(string methodName, float time)
        {
            Pending.Add((this, methodName, Time.time + time));
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            a = 1;
        }
    }

    public class Material : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Console.WriteLine("AudioSource.PlayOneShot: " + clip.name + ", volume " + volumeScale);
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class Time
    {
        public static float timeScale = 1;
        // Game time in seconds, moved on by the host's frames.
        public static float time;
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        // The key that the host presses during the current frame.
        public static KeyCode keyDownThisFrame;

        public static bool GetKeyDown(KeyCode key)
        {
            return key == keyDownThisFrame;
        }
    }

    public enum SystemLanguage
    {
        Chinese,
        ChineseSimplified,
        ChineseTraditional,
        English,
        Unknown
    }

    public enum RuntimePlatform
    {
        Android,
        IPhonePlayer
    }

    public static class Application
    {
        // The game's links are for its Android store; a test may set another platform.
        public static RuntimePlatform platform = RuntimePlatform.Android;
        // Set by Quit, read by the host, which then ends.
        public static bool quitRequested;

        // Follows the machine's locale, as LANG names it (zh_CN.UTF-8, en_GB, ...).
        public static SystemLanguage systemLanguage
        {
            get
            {
                string locale = (Environment.GetEnvironmentVariable("LANG") ?? "").Split('.')[0];
                if (locale.StartsWith("zh_CN") || locale.StartsWith("zh_SG") || locale.StartsWith("zh_Hans"))
                {
                    return SystemLanguage.ChineseSimplified;
                }
                else if (locale.StartsWith("zh_TW") || locale.StartsWith("zh_HK") || locale.StartsWith("zh_MO") || locale.StartsWith("zh_Hant"))
                {
                    return SystemLanguage.ChineseTraditional;
                }
                else if (locale.StartsWith("zh"))
                {
                    return SystemLanguage.Chinese;
                }
                else if (locale.StartsWith("en"))
                {
                    return SystemLanguage.English;
                }
                return SystemLanguage.Unknown;
            }
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("Application.OpenURL: " + url);
        }
        // Race scenes are engine scenes and are not here: this only says which one would load.
        public static void LoadLevel(int index)
        {
            Console.WriteLine("Application.LoadLevel: scene " + index + " would load");
        }
        public static void Quit()
        {
            Console.WriteLine("Application.Quit: the game closes");
            quitRequested = true;
        }
    }

    public static class Handheld
    {
        public static void StartActivityIndicator()
        {
            Console.WriteLine("Handheld: activity indicator started");
        }
        public static void StopActivityIndicator()
        {
            Console.WriteLine("Handheld: activity indicator stopped");
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine("Debug.Log: " + message);
        }
        public static void LogWarning(object message)
        {
            Console.WriteLine("Debug.LogWarning: " + message);
        }
    }

    // Int and string values by key, kept in a plain text file as a phone keeps them across launches:
    // one line a value, "int" or "string", the key and the value, split by tabs. The file is
    // PLAYERPREFS_FILE, or PlayerPrefs.txt in the working directory.
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        private static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        private static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt"; }
        }

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }
        public static void SetInt(string key, int value)
        {
            strings.Remove(key);
            ints[key] = value;
        }
        public static string GetString(string key)
        {
            return strings.TryGetValue(key, out string value) ? value : "";
        }
        public static void SetString(string key, string value)
        {
            ints.Remove(key);
            strings[key] = value;
        }
        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> pair in ints)
            {
                lines.Add("int\t" + pair.Key + "\t" + pair.Value);
            }
            foreach (KeyValuePair<string, string> pair in strings)
            {
                lines.Add("string\t" + pair.Key + "\t" + pair.Value);
            }
            File.WriteAllLines(FilePath, lines);
        }
        // Called by the host when the game starts: the values saved by the last run, or none.
        public static void Load()
        {
            ints.Clear();
            strings.Clear();
            if (!File.Exists(FilePath))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(FilePath))
            {
                string[] parts = line.Split('\t', 3);
                if (parts[0] == "int")
                {
                    ints[parts[1]] = int.Parse(parts[2]);
                }
                else
                {
                    strings[parts[1]] = parts[2];
                }
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class InputField : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Color color;
    }
}

namespace UnityEngine.SocialPlatforms
{
    // The game service is not here: showing the leaderboard is only said.
    public static class Social
    {
        public static void ShowLeaderboardUI()
        {
            Console.WriteLine("Social.ShowLeaderboardUI: leaderboard shown");
        }
    }
}

namespace UnityEngine.Events
{
}
