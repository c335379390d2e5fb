// Stand-in for the Unity engine's core types: vectors, colour, input, camera, screen, application,
// saved settings (PlayerPrefs), loaded art (Resources), animation and sound.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public float magnitude => MathF.Sqrt(x * x + y * y);

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);

        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);

        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public struct Color
    {
        public float r, g, b, a;

        public static Color white => new Color { r = 1, g = 1, b = 1, a = 1 };
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1080 by 1920 in this stub, unlike Unity, where these give the real screen or
        /// window size.
        /// </summary>
        public static int width => 1080;

        public static int height => 1920;

        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        public static string identifier { get; set; }

        /// <summary>NotReachable at first; the host changes it.</summary>
        public static NetworkReachability internetReachability { get; set; }

        public static event Action quitting;

        /// <summary>
        /// This stub only raises quitting and the process goes on, unlike Unity, where a built
        /// player also shuts down.
        /// </summary>
        public static void Quit()
        {
            quitting?.Invoke();
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("open url: " + url);
        }
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        /// <summary>Set by the host; the key counts as pressed until the end of the next frame.</summary>
        public static KeyCode keyDown;

        public static Vector3 mousePosition { get; set; }

        /// <summary>
        /// Reads only the key the host put in keyDown, unlike Unity, which reads the real keyboard.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && key == keyDown;
    }

    /// <summary>An orthographic camera: 100 pixels a world unit, the screen's centre at the camera.</summary>
    public class Camera : Behaviour
    {
        /// <summary>
        /// Gives the first active object's Camera in creation order, unlike Unity, whose main is
        /// the first enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main => Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            return new Vector3((p.x - Screen.width / 2f) / 100 + transform.position.x, (p.y - Screen.height / 2f) / 100 + transform.position.y, 0);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            return new Vector3((p.x - transform.position.x) * 100 + Screen.width / 2f, (p.y - transform.position.y) * 100 + Screen.height / 2f, 0);
        }
    }

    /// <summary>Kept in memory, and written to a file when the host names one.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        public static void Load(string path)
        {
            values.Clear();
            file = path;
            if (path != null && File.Exists(path))
            {
                foreach (string[] f in File.ReadAllLines(path).Select(l => l.Split('\t')))
                {
                    values[f[1]] = f[0] == "Int32" ? int.Parse(f[2]) : f[0] == "Single" ? float.Parse(f[2], CultureInfo.InvariantCulture) : f[2];
                }
            }
        }

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;

        public static float GetFloat(string key) => values.TryGetValue(key, out object v) && v is float f ? f : 0;

        public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";

        public static void SetInt(string key, int value) => Set(key, value);

        public static void SetFloat(string key, float value) => Set(key, value);

        public static void SetString(string key, string value) => Set(key, value);

        public static void DeleteAll()
        {
            values.Clear();
            Save();
        }

        static void Set(string key, object value)
        {
            // Each Set rewrites the whole file at once in this stub, unlike Unity, which writes
            // PlayerPrefs to disk on Save or when the application quits.
            values[key] = value;
            Save();
        }

        static void Save()
        {
            if (file != null)
            {
                File.WriteAllLines(file, values.Select(p => p.Value.GetType().Name + "\t" + p.Key + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
            }
        }
    }

    public static class Resources
    {
        /// <summary>Reads Resources/NAME.png beside the game; null when there is no such file.</summary>
        public static T Load<T>(string path) where T : Object
        {
            string png = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
            if (!File.Exists(png))
            {
                return null;
            }
            byte[] header = File.ReadAllBytes(png);
            return new Sprite { name = path, width = BinaryPrimitives.ReadInt32BigEndian(header.AsSpan(16)), height = BinaryPrimitives.ReadInt32BigEndian(header.AsSpan(20)) } as T;
        }
    }

    public class Sprite : Object
    {
        internal int width, height;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> values = new Dictionary<string, bool>();

        /// <summary>
        /// Only records the value; no states or animation run, unlike Unity's Animator.
        /// </summary>
        public void SetBool(string name, bool value)
        {
            values[name] = value;
        }

        public void SetTrigger(string name)
        {
            values[name] = true;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1;

        public void PlayOneShot(AudioClip clip)
        {
            if (volume > 0)
            {
                Console.WriteLine("sound: " + clip.name);
            }
        }
    }

    public class SerializeField : Attribute
    {
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type)
        {
        }
    }
}
