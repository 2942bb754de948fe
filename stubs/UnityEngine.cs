// Stand-in for the Unity engine (UnityEngine): the objects, components, input, settings and save
// members that src/ calls, doing plainly what the engine does. Not the engine: no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>The object goes at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            // Only a GameObject is marked in this stub, so destroying a component does nothing;
            // Unity removes that component.
            if (obj is GameObject go) go.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        bool active = true;
        internal bool destroyed;
        readonly List<Component> components = new List<Component>();

        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool awoken, started;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public enum Space { World, Self }

    public enum SystemLanguage { English, Portuguese, Unknown }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    /// <summary>Position and rotation kept relative to the parent, so a child moves with it.</summary>
    public class Transform : Component
    {
        Vector3 localPosition;
        Quaternion localRotation = Quaternion.identity;
        Transform parentTransform;

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
            set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public Vector3 eulerAngles => rotation.eulerAngles;

        /// <summary>Setting it keeps the world position and rotation.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                parentTransform = value;
                position = p;
                rotation = r;
            }
        }

        /// <summary>
        /// No scale is kept by this stub's Transform, so points are only rotated and moved; Unity's
        /// TransformPoint also applies the object's scale.
        /// </summary>
        public Vector3 TransformPoint(Vector3 point) => position + rotation * point;

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);

        public void Rotate(float x, float y, float z) => rotation = rotation * Quaternion.Euler(x, y, z);
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class SerializeField : Attribute { }

    public class TextAreaAttribute : Attribute
    {
        public TextAreaAttribute(int minLines, int maxLines) { }
    }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }

    public class Sprite : Object { }

    public class Material : Object { }

    public class Renderer : Component
    {
        public Material material;
        public override string ToString() => "material=" + material?.name;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1, pitch = 1;
        /// <summary>Nothing is heard; prints which object played, and how.</summary>
        public void Play() => Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "Sound: {0} played, volume {1:0.##}, pitch {2:0.##}", gameObject.name, volume, pitch));
    }

    public class AudioListener : Behaviour
    {
        public override string ToString() => "enabled=" + enabled;
    }

    /// <summary>Keeps the parameters that the scripts set.</summary>
    public class Animator : Behaviour
    {
        public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public void SetFloat(string name, float value) => parameters[name] = value;
        public float GetFloat(string name) => parameters.TryGetValue(name, out var v) ? (float)v : 0f;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetInteger(string name, int value) => parameters[name] = value;
        /// <summary>
        /// A trigger stays true in this stub until the script sets it again; Unity clears it when a
        /// transition consumes it.
        /// </summary>
        public void SetTrigger(string name) => parameters[name] = true;
        public override string ToString() => string.Join(", ", parameters.Select(p => p.Key + "=" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message, Object context) => Console.WriteLine(message);
        /// <summary>
        /// Draws nothing in this stub; Unity draws the line in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Time
    {
        /// <summary>
        /// Always one sixtieth of a second in this stub, so every frame is the same step; Unity
        /// gives the measured time of the last frame.
        /// </summary>
        public static float deltaTime => 1f / 60f;
    }

    public static class Application
    {
        /// <summary>From LANG: pt... Portuguese, en... English, else Unknown.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
                return lang.StartsWith("pt") ? SystemLanguage.Portuguese : lang.StartsWith("en") ? SystemLanguage.English : SystemLanguage.Unknown;
            }
        }

        /// <summary>GAME_SAVE_DIR when set, else a folder in the user's local data.</summary>
        public static string persistentDataPath => Environment.GetEnvironmentVariable("GAME_SAVE_DIR")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "lifesim-save");
    }

    /// <summary>A file of keys and JSON values under persistentDataPath.</summary>
    internal static class SaveFile
    {
        internal static Dictionary<string, JsonElement> Read(string file)
        {
            string path = Path.Combine(Application.persistentDataPath, file);
            return File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path)) : new Dictionary<string, JsonElement>();
        }

        internal static void Write<T>(string file, string key, T value)
        {
            var all = Read(file);
            all[key] = JsonSerializer.SerializeToElement(value);
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(Path.Combine(Application.persistentDataPath, file), JsonSerializer.Serialize(all));
        }
    }

    public static class PlayerPrefs
    {
        const string File = "playerprefs.json";

        public static bool HasKey(string key) => SaveFile.Read(File).ContainsKey(key);

        public static int GetInt(string key, int defaultValue = 0) =>
            SaveFile.Read(File).TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number ? v.GetInt32() : defaultValue;

        public static string GetString(string key, string defaultValue = "") =>
            SaveFile.Read(File).TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue;

        /// <summary>
        /// Each Set writes the file at once in this stub, and each Get reads it again; Unity keeps
        /// changes in memory until PlayerPrefs.Save or quit.
        /// </summary>
        public static void SetInt(string key, int value) => SaveFile.Write(File, key, value);

        public static void SetString(string key, string value) => SaveFile.Write(File, key, value);
    }

    /// <summary>Set by the host: axes are held, keys and the mouse button are down for one frame.</summary>
    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<string> keys = new HashSet<string>();
        static bool mouseDown;

        public static Vector3 mousePosition;

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0f;
        public static bool GetKeyDown(string name) => keys.Contains(name);
        /// <summary>
        /// Only button 0 can be pressed in this stub; Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;

        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
        public static void PressKey(string name) => keys.Add(name);
        public static void PressMouse() => mouseDown = true;

        internal static void EndFrame()
        {
            keys.Clear();
            mouseDown = false;
        }
    }
}
