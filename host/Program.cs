// The host: does Unity's part. Boots the engine stand-in, creates the GameObject with the game's
// start component, runs frames in real time until its input ends, and reads typed lines:
//   <object> <method> [argument]   SendMessage to the named GameObject, as the native plugins do
//   click <object>                 invoke the Button on the named GameObject, as a tap does
//   dump                           print each active GameObject's path with the Text it shows
using System;
using System.Collections.Concurrent;
using System.IO;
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
        target = GameObject.Find(parts[0]);
        if (target == null || parts.Length < 2) { Console.WriteLine("no object " + parts[0]); return; }
        target.SendMessage(parts[1], parts.Length > 2 ? parts[2] : null, SendMessageOptions.DontRequireReceiver);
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
