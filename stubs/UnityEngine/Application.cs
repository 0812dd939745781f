// Stand-in for Unity's Application, Debug, PlayerPrefs, Screen, Resources, ScriptableObject,
// assets (blank placeholders) and attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum LogType { Error, Assert, Warning, Log, Exception }
    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese,
        Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian,
        Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
        Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown, Hungarian = Hugarian
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        internal static string persistentDataPathValue = Path.Combine(Path.GetTempPath(), "unity-persistent");

        /// <summary>The build's target: the Linux editor, or Android or iPhone for a build made for it.</summary>
#if UNITY_ANDROID
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
#elif UNITY_IPHONE
        public static RuntimePlatform platform { get { return RuntimePlatform.IPhonePlayer; } }
#else
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxEditor; } }
#endif
        public static bool isEditor { get { return platform == RuntimePlatform.LinuxEditor; } }
        public static bool isPlaying { get { return true; } }
        public static bool isMobilePlatform { get { return !isEditor; } }
        public static string persistentDataPath { get { return persistentDataPathValue; } }
        public static string temporaryCachePath { get { return Path.Combine(persistentDataPathValue, "cache"); } }
        public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/'); } }
        public static string streamingAssetsPath { get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); } }
        public static string version { get; set; } = "1.0.0";
        public static string identifier { get; set; } = "com.example.poker";
        public static string productName { get; set; } = "Poker";
        /// <summary>A setting for tests: what internetReachability reports.</summary>
        public static NetworkReachability reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static NetworkReachability internetReachability { get { return reachability; } }
        /// <summary>A setting for tests: what systemLanguage reports.</summary>
        public static SystemLanguage language = SystemLanguage.English;
        public static SystemLanguage systemLanguage { get { return language; } }
        public static int targetFrameRate { get; set; }
        public static bool runInBackground { get; set; }
        public static readonly List<string> openedUrls = new List<string>();
        public static void OpenURL(string url) { openedUrls.Add(url); Debug.Log("OpenURL " + url); }
        public static bool quitRequested;
        public static void Quit() { quitRequested = true; }

        /// <summary>The handlers go with the objects at an engine reset, as at a new run.</summary>
        internal static void ClearLogHandlers() { logMessageReceived = null; }

        internal static void Raise(string message, string stack, LogType type)
        {
            logMessageReceived?.Invoke(message, stack, type);
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Write(message, LogType.Log); }
        public static void Log(object message, Object context) { Write(message, LogType.Log); }
        public static void LogWarning(object message) { Write(message, LogType.Warning); }
        public static void LogWarning(object message, Object context) { Write(message, LogType.Warning); }
        public static void LogError(object message) { Write(message, LogType.Error); }
        public static void LogError(object message, Object context) { Write(message, LogType.Error); }
        public static void LogFormat(string format, params object[] args) { Write(string.Format(format, args), LogType.Log); }
        public static void LogException(Exception e)
        {
            Console.Error.WriteLine("Exception: " + e);
            Application.Raise(e.GetType().Name + ": " + e.Message, e.StackTrace ?? "", LogType.Exception);
        }
        public static void Assert(bool condition) { if (!condition) Write("Assertion failed", LogType.Assert); }
        static void Write(object message, LogType type)
        {
            var text = message == null ? "Null" : message.ToString();
            (type == LogType.Log ? Console.Out : Console.Error).WriteLine((type == LogType.Log ? "" : type + ": ") + text);
            Application.Raise(text, Environment.StackTrace, type);
        }
    }

    /// <summary>Kept in a JSON file under Application.persistentDataPath.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, JsonElement> values = new Dictionary<string, JsonElement>();
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        internal static void Reload()
        {
            values = File.Exists(FilePath)
                ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
                : new Dictionary<string, JsonElement>();
        }
        public static void SetString(string key, string value) { values[key] = JsonSerializer.SerializeToElement(value); }
        public static void SetInt(string key, int value) { values[key] = JsonSerializer.SerializeToElement(value); }
        public static void SetFloat(string key, float value) { values[key] = JsonSerializer.SerializeToElement(value); }
        public static string GetString(string key, string defaultValue = "")
        {
            return values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue;
        }
        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number && v.TryGetInt32(out var i) ? i : defaultValue;
        }
        public static float GetFloat(string key, float defaultValue = 0)
        {
            return values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number ? v.GetSingle() : defaultValue;
        }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteKey(string key) { values.Remove(key); }
        public static void DeleteAll() { values.Clear(); }
        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
        }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static bool fullScreen { get; set; } = true;
        public static float dpi { get { return 96; } }
        public static int sleepTimeout { get; set; }
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    /// <summary>The device: an id kept under persistentDataPath (made once), and the system.</summary>
    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier
        {
            get
            {
                var file = Path.Combine(Application.persistentDataPath, "device-id");
                if (!File.Exists(file)) File.WriteAllText(file, Guid.NewGuid().ToString("N"));
                return File.ReadAllText(file);
            }
        }
        public static string operatingSystem { get { return System.Runtime.InteropServices.RuntimeInformation.OSDescription; } }
        public static string deviceModel { get { return "Desktop"; } }
        public static string deviceName { get { return Environment.MachineName; } }
    }

    public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
        public static ScriptableObject CreateInstance(Type type) { return (ScriptableObject)Activator.CreateInstance(type, true); }
    }

    /// <summary>Loads assets shipped beside the build (the StreamingAssets folder): a
    /// ScriptableObject from &lt;path&gt;.json, filling fields by name as Unity's serializer does, and
    /// a prefab from its data (see Prefabs), else a blank placeholder.</summary>
    public static class Resources
    {
        public static string Root { get { return Application.streamingAssetsPath; } }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static Object Load(string path, Type type)
        {
            var file = Path.Combine(Root, path + ".json");
            if (typeof(ScriptableObject).IsAssignableFrom(type) && File.Exists(file))
            {
                var asset = ScriptableObject.CreateInstance(type);
                Fill(asset, JsonNode.Parse(File.ReadAllText(file)));
                asset.name = Path.GetFileName(path);
                return asset;
            }
            if (type == typeof(GameObject)) return Prefabs.Load(Path.GetFileName(path)) ?? Prefab(Path.GetFileName(path));
            if (type == typeof(Sprite)) return Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero);
            if (type == typeof(Texture2D)) return new Texture2D(1, 1);
            return null;
        }
        internal static void MakeAsset(GameObject go)
        {
            foreach (Transform child in go.transform) MakeAsset(child.gameObject);
            Engine.Unregister(go);
            go.isAsset = true;
        }

        /// <summary>A blank prefab: a UI object of the asset's name with an Image, and a child
        /// "Text"; it is not in the scene until instantiated.</summary>
        static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name, typeof(RectTransform));
            Engine.Unregister(prefab);
            prefab.isAsset = true;
            prefab.AddComponent<UI.Image>();
            var text = new GameObject("Text", typeof(RectTransform));
            Engine.Unregister(text);
            text.isAsset = true;
            text.AddComponent<UI.Text>();
            text.transform.SetParent(prefab.transform, false);
            return prefab;
        }

        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }

        internal static object Convert(JsonNode node, Type type)
        {
            if (node == null) return null;
            if (type == typeof(string)) return node.GetValue<string>();
            if (type.IsEnum) return node is JsonValue v && v.TryGetValue<string>(out var s) ? Enum.Parse(type, s) : Enum.ToObject(type, node.GetValue<int>());
            if (type.IsPrimitive) return System.Convert.ChangeType(node.GetValue<JsonElement>().ToString(), type, System.Globalization.CultureInfo.InvariantCulture);
            if (type.IsArray)
            {
                var arr = node.AsArray();
                var result = Array.CreateInstance(type.GetElementType(), arr.Count);
                for (int i = 0; i < arr.Count; i++) result.SetValue(Convert(arr[i], type.GetElementType()), i);
                return result;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (System.Collections.IList)Activator.CreateInstance(type);
                foreach (var item in node.AsArray()) list.Add(Convert(item, type.GetGenericArguments()[0]));
                return list;
            }
            var obj = Activator.CreateInstance(type, true);
            Fill(obj, node);
            return obj;
        }
        static void Fill(object target, JsonNode node)
        {
            foreach (var pair in node.AsObject())
                for (var t = target.GetType(); t != null; t = t.BaseType)
                {
                    var f = t.GetField(pair.Key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                    if (f == null || !(f.IsPublic || f.IsDefined(typeof(SerializeField)))) continue;
                    f.SetValue(target, Convert(pair.Value, f.FieldType));
                    break;
                }
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get { return isDone ? 1 : 0; } }
        public bool allowSceneActivation { get; set; } = true;
        public event Action<AsyncOperation> completed;
        internal void Complete() { isDone = true; completed?.Invoke(this); }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class RequireComponent : Attribute { public RequireComponent(Type type) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class CreateAssetMenuAttribute : Attribute { public string fileName, menuName; public int order; }
    [AttributeUsage(AttributeTargets.Class)] public sealed class DisallowMultipleComponent : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class RuntimeInitializeOnLoadMethodAttribute : Attribute { }

    /// <summary>Blank placeholder art: a texture of a size with no pixels drawn.</summary>
    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }
        /// <summary>Keeps the bytes and reads a PNG's size; the pixels stay blank.</summary>
        public bool LoadImage(byte[] data)
        {
            if (data == null || data.Length < 24) return false;
            encoded = data;
            if (data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
            {
                width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
                height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
            }
            return true;
        }
        byte[] encoded;
        public void Apply() { }
        public byte[] EncodeToPNG() { return Png.Blank(width, height); }
        /// <summary>The renderer is not here: the blank pixels are carried in the PNG form.</summary>
        public byte[] EncodeToJPG() { return Png.Blank(width, height); }
        public byte[] EncodeToJPG(int quality) { return EncodeToJPG(); }
    }
    public enum TextureFormat { RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    static class Png
    {
        internal static byte[] Blank(int width, int height)
        {
            width = Math.Max(width, 1); height = Math.Max(height, 1);
            var raw = new byte[(width * 4 + 1) * height];
            var ms = new MemoryStream();
            ms.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var header = new byte[13];
            BigEndian(header, 0, width); BigEndian(header, 4, height);
            header[8] = 8; header[9] = 6;
            Chunk(ms, "IHDR", header);
            var z = new MemoryStream();
            using (var zs = new System.IO.Compression.ZLibStream(z, System.IO.Compression.CompressionLevel.Optimal, true)) zs.Write(raw);
            Chunk(ms, "IDAT", z.ToArray());
            Chunk(ms, "IEND", new byte[0]);
            return ms.ToArray();
        }
        static void BigEndian(byte[] b, int at, int v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }
        static uint Crc(byte[] data)
        {
            uint c = 0xFFFFFFFF;
            foreach (var b in data)
            {
                c ^= b;
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
            }
            return ~c;
        }
        static void Chunk(Stream s, string type, byte[] data)
        {
            var len = new byte[4]; BigEndian(len, 0, data.Length); s.Write(len);
            var body = new byte[4 + data.Length];
            System.Text.Encoding.ASCII.GetBytes(type).CopyTo(body, 0); data.CopyTo(body, 4);
            s.Write(body);
            var crc = new byte[4]; BigEndian(crc, 0, (int)Crc(body)); s.Write(crc);
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, rect = rect }; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) { return Create(texture, rect, pivot); }
    }
    public class Shader : Object { public static Shader Find(string name) { return new Shader { name = name }; } }
    public class Material : Object
    {
        public Shader shader;
        public Color color = Color.white;
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; color = source.color; }
        public void SetFloat(string name, float value) { floats[name] = value; }
        public float GetFloat(string name) { return floats.TryGetValue(name, out var v) ? v : 0; }
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
    }
    public class AudioClip : Object { }
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop, mute, isPlaying;
        public float volume = 1;
        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip c) { }
    }
}
