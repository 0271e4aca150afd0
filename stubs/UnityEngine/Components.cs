// Stand-in for Unity's built-in components and services that the game's scripts use: Animator,
// AudioSource, SpriteRenderer, ParticleSystem, Camera, Input, Screen, Debug, Gizmos and
// PlayerPrefs. Not Unity: each keeps its state for the host program to read; nothing is drawn
// or heard.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public string state;
        public readonly List<string> triggers = new List<string>();

        public void Play(string stateName) => state = stateName;

        public void SetTrigger(string name) => triggers.Add(name);
    }

    public class AudioClip : Object
    {
        public float length = 1f;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public int playCount;
        float startedAt = -1f;
        bool stopped = true;

        public bool isPlaying => !stopped && Time.time < startedAt + (clip != null ? clip.length : 1f);

        public void Play()
        {
            playCount++;
            startedAt = Time.time;
            stopped = false;
        }

        public void Stop() => stopped = true;

        /// <summary>Plays the clip from a temporary object that goes when the clip ends.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            GameObject go = new GameObject("One shot audio");
            go.transform.position = position;
            AudioSource source = go.AddComponent<AudioSource>();
            source.clip = clip;
            source.Play();
            Object.Destroy(go, clip != null ? clip.length : 1f);
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
        public int sortingOrder;
    }

    public class ParticleSystem : Component
    {
        public float duration = 1f;
        public bool playOnAwake = true;
        public bool enableEmission = true;
        public int playCount;
        float startedAt = float.NegativeInfinity;

        internal override void EngineAwake()
        {
            if (playOnAwake) Play(false);
        }

        public void Play(bool withChildren)
        {
            playCount++;
            startedAt = Time.time;
            if (withChildren)
                foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>())
                    if (!ReferenceEquals(ps, this)) ps.Play(false);
        }

        /// <summary>Alive while its duration since the last Play lasts.</summary>
        public bool IsAlive(bool withChildren)
        {
            if (Time.time < startedAt + duration) return true;
            if (withChildren)
                foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>())
                    if (!ReferenceEquals(ps, this) && ps.IsAlive(false)) return true;
            return false;
        }
    }

    /// <summary>One fixed orthographic camera at (0, 0, -10) over a 1600 x 900 screen: 90 pixels
    /// a world unit, the screen's centre at the world's origin.</summary>
    public class Camera : Behaviour
    {
        const float PixelsPerUnit = 90f;
        static readonly Vector3 screenCentre = new Vector3(800f, 450f, 0f);

        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 p) =>
            new Vector3((p.x - screenCentre.x) / PixelsPerUnit, (p.y - screenCentre.y) / PixelsPerUnit, -10f + p.z);

        public Vector3 WorldToScreenPoint(Vector3 p) =>
            new Vector3(p.x * PixelsPerUnit + screenCentre.x, p.y * PixelsPerUnit + screenCentre.y, p.z + 10f);
    }

    public static class Input
    {
        public static Vector3 mousePosition;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        public static int sleepTimeout = SleepTimeout.SystemSetting;
    }

    public static class Debug
    {
        public static readonly List<string> log = new List<string>();

        public static void Log(object message) => log.Add(message?.ToString());

        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public static class Gizmos
    {
        public static void DrawLine(Vector3 from, Vector3 to) { }
    }

    /// <summary>Kept in memory; once the host names a file, also kept there, one
    /// "key TAB int|string TAB value" a line, read at the start and written on each change.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
        public static void SetInt(string key, int value) { values[key] = value; Save(); }
        public static void SetString(string key, string value) { values[key] = value; Save(); }
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() { values.Clear(); Save(); }

        /// <summary>Host: loads the values from the file, if there, and keeps them there from now on.</summary>
        public static void UseFile(string path)
        {
            file = path;
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] part = line.Split('\t', 3);
                if (part.Length == 3) values[part[0]] = part[1] == "int" ? int.Parse(part[2]) : part[2];
            }
        }

        static void Save()
        {
            if (file == null) return;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> kv in values)
                lines.Add(kv.Key + "\t" + (kv.Value is int ? "int" : "string") + "\t" + kv.Value);
            File.WriteAllLines(file, lines);
        }
    }
}
