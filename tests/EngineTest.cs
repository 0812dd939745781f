using System;
using System.IO;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts with an empty scene and its own persistent data folder.</summary>
public abstract class EngineTest : IDisposable
{
    protected readonly string dataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

    protected EngineTest()
    {
        Engine.Reset();
        foreach (var type in typeof(Player).Assembly.GetTypes())
        {
            var singleton = type.BaseType;
            if (singleton != null && singleton.IsGenericType && singleton.GetGenericTypeDefinition() == typeof(Singleton<>))
                singleton.GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }
        Application.reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Engine.Boot(dataPath);
    }

    public virtual void Dispose()
    {
        Engine.Reset();
        try { Directory.Delete(dataPath, true); } catch (IOException) { }
    }

    /// <summary>Sets a serialized field, as a scene or prefab would before Awake.</summary>
    protected static void SetField(object target, string name, object value)
    {
        target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    }
}

/// <summary>The server stand-in, started once on the port the shipped Server settings name,
/// with its stored data in a folder of its own.</summary>
public static class TestServer
{
    static GameServer.StandInServer server;

    public static GameServer.StandInServer Instance
    {
        get
        {
            if (server == null)
            {
                string data = Path.Combine(Path.GetTempPath(), "game-server-" + Guid.NewGuid().ToString("N"));
                CopyDir(Path.Combine(AppContext.BaseDirectory, "data"), data);
                server = new GameServer.StandInServer(8090, data);
                server.Start();
                Environment.SetEnvironmentVariable("WWW_HOST_MAP", "game-router.example=127.0.0.1:8090,logs.example=127.0.0.1:8090");
            }
            return server;
        }
    }

    /// <summary>Stops the server; the next use starts a new one with fresh state.</summary>
    public static void Stop()
    {
        server?.Stop();
        server = null;
    }

    static void CopyDir(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (var file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
        foreach (var dir in Directory.GetDirectories(from)) CopyDir(dir, Path.Combine(to, Path.GetFileName(dir)));
    }
}

/// <summary>Builds a view's objects as its prefab has them: the component, and for each serialized
/// field a child of that name holding what the field needs (Text, Image, Button, Sprite, ...).</summary>
public static class Prefabs
{
    static GameObject holderObject;

    static GameObject holder
    {
        get
        {
            if (holderObject == null)
            {
                holderObject = new GameObject("Prefabs");
                holderObject.SetActive(false);
            }
            return holderObject;
        }
    }

    public static T Build<T>(string name = null) where T : Component
    {
        var go = new GameObject(name ?? typeof(T).Name, typeof(RectTransform));
        go.transform.SetParent(holder.transform, false);
        var component = go.AddComponent<T>();
        Fill(component, 0);
        return component;
    }

    static void Fill(Component component, int depth)
    {
        for (var t = component.GetType(); t != null && t.Assembly != typeof(Component).Assembly; t = t.BaseType)
            foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.GetValue(component) is UnityEngine.Object existing && existing) continue;
                if (f.FieldType == typeof(Sprite)) f.SetValue(component, Sprite.Create(new Texture2D(8, 8), new Rect(0, 0, 8, 8), Vector2.zero));
                else if (f.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(f.FieldType) && depth < 3)
                {
                    var child = new GameObject(f.Name, typeof(RectTransform));
                    child.transform.SetParent(component.transform, false);
                    if (f.FieldType == typeof(GameObject)) { f.SetValue(component, child); continue; }
                    var part = f.FieldType == typeof(Transform) || f.FieldType == typeof(RectTransform) ? child.transform : child.AddComponent(f.FieldType);
                    if (part is UnityEngine.UI.Button)
                    {
                        child.AddComponent<UnityEngine.UI.Image>();
                        var label = new GameObject("Text", typeof(RectTransform));
                        label.transform.SetParent(child.transform, false);
                        label.AddComponent<UnityEngine.UI.Text>();
                    }
                    f.SetValue(component, part);
                    Fill(part, depth + 1);
                }
            }
    }
}
