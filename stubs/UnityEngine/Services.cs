// Stand-in for the Unity engine's device services (UnityEngine): PlayerPrefs kept in a file that the
// PLAYER_PREFS_FILE setting names, sound (AudioSource prints what it plays), WWW over HttpClient
// (which honours http_proxy) and Application.OpenURL (prints the address).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>name=number lines in the file that an environment variable names, rewritten on each change.</summary>
    internal sealed class SavedValues
    {
        readonly string setting, fallback;
        Dictionary<string, long> values;

        internal SavedValues(string setting, string fallback)
        {
            this.setting = setting;
            this.fallback = fallback;
        }

        string FilePath => Environment.GetEnvironmentVariable(setting) ?? fallback;

        internal Dictionary<string, long> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, long>();
                    if (File.Exists(FilePath))
                    {
                        foreach (string line in File.ReadAllLines(FilePath))
                        {
                            int split = line.LastIndexOf('=');
                            values[line.Substring(0, split)] = long.Parse(line.Substring(split + 1));
                        }
                    }
                }
                return values;
            }
        }

        /// <summary>
        /// Each change rewrites the whole file at once here, whereas Unity's PlayerPrefs keeps
        /// changes in memory until Save is called or the application quits.
        /// </summary>
        internal void Set(string key, long value)
        {
            Values[key] = value;
            File.WriteAllLines(FilePath, values.Select(pair => pair.Key + "=" + pair.Value));
        }

        internal void Reload() => values = null;
    }

    public static class PlayerPrefs
    {
        internal static readonly SavedValues saved = new SavedValues("PLAYER_PREFS_FILE", "playerprefs.txt");

        public static bool HasKey(string key) => saved.Values.ContainsKey(key);
        public static int GetInt(string key) => saved.Values.TryGetValue(key, out long value) ? (int)value : 0;
        public static void SetInt(string key, int value) => saved.Set(key, value);
    }

    public class AudioClip : Object
    {
        internal byte[] data = Array.Empty<byte>();
    }

    public enum AudioType
    {
        MPEG
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        /// <summary>
        /// Prints the clip's name instead of playing audio as Unity does, and a null clip prints
        /// nothing.
        /// </summary>
        public void Play()
        {
            if (clip != null)
            {
                Console.WriteLine("sound: " + clip.name);
            }
        }
    }

    public class WWW
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        readonly Task<byte[]> download;

        public WWW(string url)
        {
            Console.WriteLine("fetch: " + url);
            download = client.GetByteArrayAsync(url);
        }

        internal void Wait() => ((IAsyncResult)download).AsyncWaitHandle.WaitOne();

        /// <summary>A clip of the bytes that came; an empty one when the fetch failed.</summary>
        public AudioClip GetAudioClip(bool threeD, bool stream, AudioType audioType)
        {
            byte[] bytes = download.IsCompletedSuccessfully ? download.Result : Array.Empty<byte>();
            return new AudioClip { name = "speech (" + bytes.Length + " bytes of " + audioType + ")", data = bytes };
        }
    }

    public static class Application
    {
        /// <summary>
        /// Only prints the address, whereas Unity opens it in the device's browser or the matching
        /// app.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("open URL: " + url);
    }
}
