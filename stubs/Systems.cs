// Stand-in for the Unity engine (headless): logging, settings, files, input, screen, physics and the plain components.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>Where log lines go; the console unless the host or a test points it elsewhere.</summary>
        public static Action<string> Sink = Console.WriteLine;
        public static void Log(object message) => Sink(message?.ToString());
        public static void LogWarning(object message) => Sink("Warning: " + message);
        /// <summary>
        /// The context is dropped here, while Unity uses it to link the console message to that
        /// object.
        /// </summary>
        public static void LogWarning(object message, Object context) => LogWarning(message);
        public static void LogError(object message) => Sink("Error: " + message);
        public static void LogException(Exception e) => Sink("Exception: " + e);
    }

    public static class Application
    {
        public static string persistentDataPath
        {
            get
            {
                // Unlike Unity, which builds the path from the company and product names, this
                // stub takes the DOUQUQU_DATA variable or a folder under local application data,
                // and creates it on every read.
                var dir = Environment.GetEnvironmentVariable("DOUQUQU_DATA")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Douququ");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }
        /// <summary>
        /// Only sets a flag for the engine loop here, where Unity closes the player.
        /// </summary>
        public static void Quit() => EngineLoop.QuitRequested = true;
    }

    // Kept as key=value lines in playerprefs.txt under persistentDataPath, written on every change.
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string loadedFrom;
        static string FilePath => Path.Combine(Application.persistentDataPath, "playerprefs.txt");

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null || loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    values = File.Exists(FilePath)
                        ? File.ReadAllLines(FilePath).Where(l => l.Contains('=')).ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1))
                        : new Dictionary<string, string>();
                }
                return values;
            }
        }
        static void Set(string key, string v) { Values[key] = v; Save(); }
        public static void Save() => File.WriteAllLines(FilePath, Values.Select(p => p.Key + "=" + p.Value));
        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : defaultValue;
        public static void SetInt(string key, int value) => Set(key, value.ToString(CultureInfo.InvariantCulture));
        public static float GetFloat(string key, float defaultValue = 0f) => Values.TryGetValue(key, out var v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : defaultValue;
        public static void SetFloat(string key, float value) => Set(key, value.ToString("R", CultureInfo.InvariantCulture));
    }

    // Public and [SerializeField] fields only, as Unity's serializer; a null string is written as "".
    public static class JsonUtility
    {
        /// <summary>
        /// Unlike Unity, which serializes only objects at the top level, this stub also writes a
        /// bare string, number or list as the whole document.
        /// </summary>
        public static string ToJson(object obj, bool prettyPrint = false)
        {
            var ms = new MemoryStream();
            using (var w = new Utf8JsonWriter(ms, new JsonWriterOptions { Indented = prettyPrint, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
                Write(w, obj, obj.GetType());
            return Encoding.UTF8.GetString(ms.ToArray());
        }

        static IEnumerable<FieldInfo> Fields(Type t) => t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(f => (f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsDefined(typeof(NonSerializedAttribute)));

        static void Write(Utf8JsonWriter w, object v, Type t)
        {
            if (t == typeof(string)) w.WriteStringValue((string)v ?? "");
            else if (t == typeof(bool)) w.WriteBooleanValue((bool)v);
            else if (t.IsEnum) w.WriteNumberValue(Convert.ToInt32(v));
            else if (t == typeof(float)) w.WriteNumberValue((float)v);
            else if (t == typeof(double)) w.WriteNumberValue((double)v);
            else if (t.IsPrimitive) w.WriteNumberValue(Convert.ToInt64(v));
            else if (typeof(IList).IsAssignableFrom(t))
            {
                var et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                w.WriteStartArray();
                if (v != null) foreach (var e in (IList)v) Write(w, e, et);
                w.WriteEndArray();
            }
            else
            {
                w.WriteStartObject();
                foreach (var f in Fields(t)) { w.WritePropertyName(f.Name); Write(w, v == null ? null : f.GetValue(v), f.FieldType); }
                w.WriteEndObject();
            }
        }

        public static T FromJson<T>(string json) => (T)Read(JsonDocument.Parse(json).RootElement, typeof(T));

        static object Read(JsonElement e, Type t)
        {
            if (t == typeof(string)) return e.GetString();
            if (t == typeof(bool)) return e.GetBoolean();
            if (t.IsEnum) return Enum.ToObject(t, e.GetInt32());
            if (t.IsPrimitive) return Convert.ChangeType(e.GetDouble(), t, CultureInfo.InvariantCulture);
            if (typeof(IList).IsAssignableFrom(t))
            {
                var et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                var items = e.EnumerateArray().Select(x => Read(x, et)).ToList();
                if (t.IsArray) { var a = Array.CreateInstance(et, items.Count); for (int i = 0; i < items.Count; i++) a.SetValue(items[i], i); return a; }
                var l = (IList)Activator.CreateInstance(t);
                foreach (var i in items) l.Add(i);
                return l;
            }
            var o = Activator.CreateInstance(t);
            foreach (var f in Fields(t)) if (e.TryGetProperty(f.Name, out var p)) f.SetValue(o, Read(p, f.FieldType));
            return o;
        }
    }

    public enum KeyCode
    {
        None, Space, Escape, Return,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), queued = new HashSet<KeyCode>(), released = new HashSet<KeyCode>();

        /// <summary>The key goes down in the next frame and comes up after it.</summary>
        public static void Press(KeyCode key) { queued.Add(key); released.Add(key); }
        /// <summary>The key goes down in the next frame and stays down until <see cref="Release"/>.</summary>
        public static void Hold(KeyCode key) { queued.Add(key); released.Remove(key); }
        public static void Release(KeyCode key) => released.Add(key);

        internal static void BeginFrame()
        {
            down.Clear();
            held.RemoveWhere(k => released.Contains(k) && !queued.Contains(k));
            foreach (var k in queued) { down.Add(k); held.Add(k); }
            queued.Clear();
        }
        internal static void Reset() { held.Clear(); down.Clear(); queued.Clear(); released.Clear(); }
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
    }

    public static class Screen
    {
        public static bool fullScreen = true;
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        /// <summary>
        /// The new values apply at once here, while Unity applies a resolution change at the end of
        /// the frame.
        /// </summary>
        public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; fullScreen = fullscreen; }
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask m) => m.value;
        public static implicit operator LayerMask(int v) => new LayerMask { value = v };
    }

    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    [Flags]
    public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotation = 112 }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public LayerMask includeLayers, excludeLayers;
        public Vector3 center;
        internal virtual float Distance(Vector3 p) => Vector3.Distance(p, transform.TransformPoint(center));
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        internal override float Distance(Vector3 p)
        {
            // The box stays aligned to the world axes and ignores rotation, while Unity turns it
            // with the transform.
            Vector3 c = transform.TransformPoint(center), h = Vector3.Scale(size, transform.lossyScale) * 0.5f, d = p - c;
            float dx = Math.Max(Math.Abs(d.x) - Math.Abs(h.x), 0), dy = Math.Max(Math.Abs(d.y) - Math.Abs(h.y), 0), dz = Math.Max(Math.Abs(d.z) - Math.Abs(h.z), 0);
            return (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
        /// <summary>
        /// Only the x scale sizes the radius here, while Unity uses the largest of the three axis
        /// scales.
        /// </summary>
        internal override float Distance(Vector3 p) => Math.Max(base.Distance(p) - radius * Math.Abs(transform.lossyScale.x), 0);
    }

    public class CapsuleCollider : Collider
    {
        public float radius = 0.5f, height = 2f;
        public int direction = 1;
        internal override float Distance(Vector3 p)
        {
            Vector3 c = transform.TransformPoint(center);
            float half = Math.Max(height * 0.5f - radius, 0);
            // The axis is a world axis, and height and radius ignore scale, while Unity turns and
            // scales the capsule with the transform.
            Vector3 axis = direction == 0 ? Vector3.right : direction == 2 ? Vector3.forward : Vector3.up;
            return Math.Max(Physics.SegmentDistance(p, c - axis * half, c + axis * half) - radius, 0);
        }
    }

    public class Rigidbody : Component
    {
        public float mass = 1f, drag, angularDrag = 0.05f;
        public bool useGravity = true, isKinematic;
        public RigidbodyConstraints constraints;
        public Vector3 velocity;

        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier = 0f, ForceMode mode = ForceMode.Force)
        {
            // upwardsModifier is ignored here, and every mode becomes an instant velocity change
            // (divided by mass for Force and Impulse, with no time step), while Unity spreads
            // Force over the physics step.
            Vector3 d = transform.position - explosionPosition;
            float dist = d.magnitude;
            if (explosionRadius > 0 && dist > explosionRadius) return;
            float f = explosionRadius > 0 ? explosionForce * (1f - dist / explosionRadius) : explosionForce;
            Vector3 dv = (dist > 0 ? d / dist : Vector3.up) * f;
            velocity += mode == ForceMode.VelocityChange || mode == ForceMode.Acceleration ? dv : dv / mass;
        }

        internal void Step(float dt)
        {
            // Gravity and every constraint except FreezePositionY have no effect here, while Unity
            // pulls the body down and freezes each flagged axis.
            if (isKinematic) return;
            if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) velocity.y = 0;
            transform.position += velocity * dt;
            velocity *= Math.Max(0f, 1f - drag * dt);
        }
    }

    public static class Physics
    {
        internal static readonly List<Collider> colliders = new List<Collider>();
        internal static readonly List<Rigidbody> bodies = new List<Rigidbody>();
        internal static void Reset() { colliders.Clear(); bodies.Clear(); }

        internal static float SegmentDistance(Vector3 p, Vector3 a, Vector3 b)
        {
            Vector3 ab = b - a; float len = ab.sqrMagnitude;
            float t = len == 0 ? 0 : Mathf.Clamp01(Vector3.Dot(p - a, ab) / len);
            return Vector3.Distance(p, a + ab * t);
        }

        static IEnumerable<Collider> Live(int layerMask) => colliders.Where(c => c.enabled && !c.destroyed && c.gameObject.activeInHierarchy && (layerMask & (1 << c.gameObject.layer)) != 0);

        public static bool CheckSphere(Vector3 position, float radius, int layerMask = -1) => Live(layerMask).Any(c => c.Distance(position) <= radius);

        public static bool CheckCapsule(Vector3 start, Vector3 end, float radius, int layerMask = -1)
        {
            for (int i = 0; i <= 8; i++) if (CheckSphere(Vector3.Lerp(start, end, i / 8f), radius, layerMask)) return true;
            return false;
        }

        internal static void Simulate(float dt)
        {
            foreach (var rb in bodies.ToArray())
                if (!rb.destroyed && rb.gameObject.activeInHierarchy) rb.Step(dt);
        }
    }

    public class AnimatorStateInfo
    {
        /// <summary>Every clip of the stand-in lasts one second.</summary>
        public float length => 1f;
    }

    public class Animator : Behaviour
    {
        public float speed = 1f;
        [NonSerialized] readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        [NonSerialized] public readonly List<string> triggers = new List<string>();
        /// <summary>
        /// Triggers stay set here and are listed in triggers, while Unity clears a trigger once a
        /// transition consumes it.
        /// </summary>
        public void SetTrigger(string name) { triggers.Add(name); parameters[name] = true; }
        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && v is bool b && b;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo();
        internal void ResetState() { parameters.Clear(); triggers.Clear(); }
    }

    public class AudioClip : Object
    {
        public AudioClip() { }
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f, spatialBlend;
        public bool loop;
        public bool isPlaying { get; private set; }
        [NonSerialized] public readonly List<(AudioClip clip, float volume)> oneShots = new List<(AudioClip, float)>();
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip, float volumeScale = 1f) => oneShots.Add((clip, volumeScale));
    }

    public class Sprite : Object
    {
        public Sprite() { }
        public Sprite(string name) { this.name = name; }
    }

    public class Texture : Object { }

    public class Shader : Object
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        public static int PropertyToID(string name) { lock (ids) return ids.TryGetValue(name, out var id) ? id : ids[name] = ids.Count + 1; }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Vector2 mainTextureScale = new Vector2(1, 1);
        [NonSerialized] readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public Material() { }
        public Material(Material source) { name = source.name; color = source.color; mainTextureScale = source.mainTextureScale; foreach (var p in source.floats) floats[p.Key] = p.Value; }
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out var v) ? v : 0f;
    }

    public class MaterialPropertyBlock
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public void SetColor(string name, Color value) => colors[name] = value;
        /// <summary>
        /// The value is discarded here, while Unity stores it in the block under that id.
        /// </summary>
        public void SetFloat(int id, float value) { }
        internal void CopyTo(MaterialPropertyBlock other) { other.colors.Clear(); foreach (var p in colors) other.colors[p.Key] = p.Value; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        /// <summary>
        /// A plain field here, while Unity's material getter hands this renderer its own copy of
        /// the shared material the first time it is read.
        /// </summary>
        public Material material = new Material();
        [NonSerialized] readonly MaterialPropertyBlock block = new MaterialPropertyBlock();
        public void GetPropertyBlock(MaterialPropertyBlock dest) => block.CopyTo(dest);
        public void SetPropertyBlock(MaterialPropertyBlock properties) => properties.CopyTo(block);
    }

    public class LineRenderer : Renderer
    {
        public Vector3[] positions = new Vector3[2];
        public int positionCount { get => positions.Length; set => Array.Resize(ref positions, value); }
        public void SetPosition(int index, Vector3 position) => positions[index] = position;
    }

    public enum ParticleSystemStopBehavior { StopEmittingAndClear, StopEmitting }

    public class ParticleSystem : Component
    {
        public struct Particle { public float remainingLifetime, startLifetime; public Vector3 position; }
        public float time;
        public bool isPlaying { get; private set; } = true;
        /// <summary>
        /// Nothing is ever emitted here, so both report zero even while isPlaying is true.
        /// </summary>
        public int particleCount => 0;
        public int GetParticles(Particle[] particles) => 0;
        public void Play() => isPlaying = true;
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior) => isPlaying = false;
    }

    public class ParticleSystemRenderer : Renderer { }

    public class Canvas : Behaviour { }
}
