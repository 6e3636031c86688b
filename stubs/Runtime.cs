// Stand-in for the game engine's runtime services (Time, PlayerPrefs, Input, Application, Debug,
// WaitForSeconds, SceneManager, the attributes, and the component types with no art or device behind them:
// Animator, AudioSource, AudioClip, Sprite, Canvas, CanvasRenderer). Only the members that src/ calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using StandIn;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        static T Get<T>(string key, T defaultValue)
        {
            return values.TryGetValue(key, out object value) && value is T found ? found : defaultValue;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Get(key, defaultValue);
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return Get(key, defaultValue);
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Get(key, defaultValue);
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }
    }

    public static class Input
    {
        internal static bool buttonDown;

        public static Vector3 mousePosition { get; internal set; }

        // True on the frame of a press that the host gives.
        public static bool GetMouseButtonDown(int button)
        {
            // Only button 0 is ever reported; Unity also reports the right and middle buttons.
            return button == 0 && buttonDown;
        }
    }

    public enum SystemLanguage
    {
        English,
        Japanese,
        Unknown
    }

    public enum RuntimePlatform
    {
        OSXPlayer,
        WindowsPlayer,
        IPhonePlayer,
        Android,
        LinuxPlayer
    }

    public static class Application
    {
        /// <summary>
        /// The value is only stored; nothing here reads it, whereas Unity uses it to cap the frame
        /// rate.
        /// </summary>
        public static int targetFrameRate { get; set; } = -1;

        // Follows the machine's UI culture.
        public static SystemLanguage systemLanguage
        {
            get
            {
                switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
                {
                    case "ja": return SystemLanguage.Japanese;
                    case "en": return SystemLanguage.English;
                    default: return SystemLanguage.Unknown;
                }
            }
        }

        public static RuntimePlatform platform
        {
            get { return OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer; }
        }

        // There is no browser here: the URL is kept and printed.
        public static void OpenURL(string url)
        {
            Host.Urls.Add(url);
            Console.WriteLine("OpenURL " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        /// <summary>
        /// Both bounds are dropped; Unity uses them to limit the field in the inspector.
        /// </summary>
        public RangeAttribute(float min, float max)
        {
        }
    }

    // Blank placeholders: there is no art or sound.
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class Animator : Component
    {
        public float speed { get; set; } = 1f;
    }

    public class AudioSource : Component
    {
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }

        public void Play()
        {
            // isPlaying turns true even with no clip and never back to false, whereas Unity clears
            // it when playback ends.
            isPlaying = true;
        }
    }

    public class Canvas : Component
    {
    }

    public class CanvasRenderer : Component
    {
        float alpha = 1f;

        public void SetAlpha(float alpha)
        {
            this.alpha = alpha;
        }

        public float GetAlpha()
        {
            return alpha;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        // Takes effect at the end of the frame.
        public static void LoadScene(string sceneName)
        {
            // Any name is accepted; Unity logs an error and loads nothing for a scene that is not
            // in the build settings.
            Host.pendingScene = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = Host.activeScene };
        }
    }
}
