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
