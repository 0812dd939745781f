// The host: does Unity's part. Boots the engine stand-in, creates the GameObject with the game's
// start component, runs frames in real time until its input ends (then saves PlayerPrefs, as Unity
// does on quit), and reads typed lines:
//   <object> <method> [arguments]  SendMessage to the named GameObject, as the native plugins do;
//                                  a method with other or more parameters, or one of a manager the
//                                  game keeps as one instance, is called directly, one argument per
//                                  parameter (the last takes the rest), and what it returns printed
//   add <view>                     place a view as the scene holding it would
//   click <object>                 invoke the Button on the named GameObject, as a tap does
//   dump                           print each active GameObject's path with the Text it shows
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

static class Program
{
    static int Main()
    {
        string data = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "poker-client");
        Engine.Boot(data);
        new GameObject("GameStart").AddComponent<GameStart>();

        var lines = new BlockingCollection<string>();
        var reader = new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null) lines.Add(line);
            lines.CompleteAdding();
        }) { IsBackground = true };
        reader.Start();

        while (!lines.IsCompleted)
        {
            Engine.RunFor(Engine.FrameTime);
            while (lines.TryTake(out var line)) Run(line.Trim());
        }
        PlayerPrefs.Save();
        return 0;
    }

    static void Run(string line)
    {
        if (line.Length == 0) return;
        string[] parts = line.Split(' ', 3);
        if (parts[0] == "dump")
        {
            foreach (var root in Engine.RootObjects()) Dump(root.transform, "");
            return;
        }
        var target = GameObject.Find(parts.Length > 1 ? parts[1] : "");
        if (parts[0] == "click")
        {
            var button = target == null ? null : target.GetComponent<Button>();
            if (button == null) Console.WriteLine("no button " + (parts.Length > 1 ? parts[1] : ""));
            else button.OnPointerClick(new PointerEventData());
            return;
        }
        if (parts[0] == "add")
        {
            string view = line.Substring(3).Trim();
            Console.WriteLine(Prefabs.Place(view) == null ? "no view " + view : "added " + view);
            return;
        }
        object manager = Manager(parts[0]);
        target = manager == null ? GameObject.Find(parts[0]) : null;
        if (target == null && manager == null || parts.Length < 2) { Console.WriteLine("no object " + parts[0]); return; }
        string arguments = parts.Length > 2 ? parts[2] : null;
        var receivers = target != null ? target.GetComponents<MonoBehaviour>() : new[] { manager };
        if (target != null && receivers.Any(r => Methods(r, parts[1]).Any(IsMessage)))
        {
            target.SendMessage(parts[1], arguments, SendMessageOptions.DontRequireReceiver);
            return;
        }
        foreach (var receiver in receivers)
            foreach (var method in Methods(receiver, parts[1]))
            {
                object[] args = Arguments(method, arguments);
                if (args == null) continue;
                object result;
                try { result = method.Invoke(receiver, args); }
                catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return; }
                if (result is IEnumerator routine && receiver is MonoBehaviour behaviour) behaviour.StartCoroutine(routine);
                else if (method.ReturnType != typeof(void)) Console.WriteLine(Show(result));
                return;
            }
        Console.WriteLine("no method " + parts[0] + " " + parts[1] + (arguments == null ? "" : " for " + arguments));
    }

    /// <summary>The one instance of a manager the game keeps (Singleton, MonoBehaviorSingleton).</summary>
    static object Manager(string name)
    {
        var type = typeof(GameStart).Assembly.GetTypes().FirstOrDefault(t => t.Name == name || t.FullName == name);
        for (var t = type; t != null; t = t.BaseType)
            if (t.IsGenericType && (t.GetGenericTypeDefinition() == typeof(Singleton<>) || t.GetGenericTypeDefinition() == typeof(MonoBehaviorSingleton<>)))
                return t.GetProperty("Instance").GetValue(null);
        return null;
    }

    static MethodInfo[] Methods(object receiver, string name)
    {
        return receiver.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(m => m.Name == name).OrderBy(m => m.GetParameters().Length).ToArray();
    }

    /// <summary>A plugin's message: no parameter, or one string.</summary>
    static bool IsMessage(MethodInfo m)
    {
        var ps = m.GetParameters();
        return ps.Length == 0 || ps.Length == 1 && ps[0].ParameterType == typeof(string);
    }

    /// <summary>One argument per parameter, the last taking the rest of the line, each converted to
    /// its parameter's type; a callback is left empty. Null when the line does not fit.</summary>
    static object[] Arguments(MethodInfo method, string line)
    {
        var ps = method.GetParameters();
        var typed = ps.Where(p => !typeof(Delegate).IsAssignableFrom(p.ParameterType)).ToArray();
        string[] words = string.IsNullOrEmpty(line) ? new string[0] : line.Split(' ', Math.Max(typed.Length, 1));
        if (words.Length > typed.Length || words.Length < typed.Count(p => !p.HasDefaultValue)) return null;
        var args = new object[ps.Length];
        try
        {
            for (int i = 0, w = 0; i < ps.Length; i++)
                args[i] = typeof(Delegate).IsAssignableFrom(ps[i].ParameterType) ? null
                    : w < words.Length ? Convert(JsonValue.Create(words[w++]), ps[i].ParameterType) : ps[i].DefaultValue;
        }
        catch (Exception e) when (e is FormatException || e is JsonException || e is ArgumentException || e is InvalidOperationException || e is OverflowException)
        {
            return null;
        }
        return args;
    }

    /// <summary>A typed word or JSON value as the given type: number, bool, enum, or JSON for a class
    /// (arrays of arrays for a two-dimensional array).</summary>
    static object Convert(JsonNode node, Type type)
    {
        string text = node is JsonValue v && v.TryGetValue<string>(out var s) ? s : node?.ToJsonString();
        if (type == typeof(string)) return text;
        if (type.IsEnum) return Enum.Parse(type, text, true);
        if (type.IsPrimitive || type == typeof(decimal)) return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        if (node is JsonValue) node = JsonNode.Parse(text);
        if (node == null) return null;
        if (type.IsArray)
        {
            var rows = node.AsArray();
            var element = type.GetElementType();
            if (type.GetArrayRank() == 1)
            {
                var array = Array.CreateInstance(element, rows.Count);
                for (int i = 0; i < rows.Count; i++) array.SetValue(Convert(rows[i], element), i);
                return array;
            }
            var grid = Array.CreateInstance(element, rows.Count, rows.Count == 0 ? 0 : rows[0].AsArray().Count);
            for (int i = 0; i < grid.GetLength(0); i++)
                for (int j = 0; j < grid.GetLength(1); j++) grid.SetValue(Convert(rows[i][j], element), i, j);
            return grid;
        }
        if (!type.IsClass || type.IsGenericType) return node.Deserialize(type, new JsonSerializerOptions { IncludeFields = true });
        var obj = Activator.CreateInstance(type, true);
        foreach (var pair in node.AsObject())
        {
            var f = type.GetField(pair.Key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f != null) f.SetValue(obj, Convert(pair.Value, f.FieldType));
            else type.GetProperty(pair.Key).SetValue(obj, Convert(pair.Value, type.GetProperty(pair.Key).PropertyType));
        }
        return obj;
    }

    static string Show(object result)
    {
        if (result == null || result is string || result.GetType().IsPrimitive || result.GetType().IsEnum || result is UnityEngine.Object) return result?.ToString() ?? "null";
        try { return JsonSerializer.Serialize(result, new JsonSerializerOptions { IncludeFields = true, ReferenceHandler = System.Text.Json.Serialization.ReferenceHandler.IgnoreCycles }); }
        catch (Exception e) when (e is NotSupportedException || e is InvalidOperationException) { return result.ToString(); }
    }

    static void Dump(Transform t, string path)
    {
        if (!t.gameObject.activeInHierarchy) return;
        path = path + "/" + t.gameObject.name;
        var text = t.GetComponent<Text>();
        Console.WriteLine(text == null ? path : path + ": " + text.text);
        foreach (Transform child in t) Dump(child, path);
    }
}
