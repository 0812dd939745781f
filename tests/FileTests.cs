using System;
using System.IO;
using System.Text;
using UnityEngine;
using Xunit;

public class FileTests : EngineTest
{
    string PathOf(string name) { return Path.Combine(dataPath, name); }

    [Fact]
    public void ReadsJsonBothWaysAndBinaryFiles()
    {
        File.WriteAllText(PathOf("a.json"), "{\"chips\":5}");
        File.WriteAllBytes(PathOf("b.bin"), new byte[] { 0, 0xFF, 0x0A, 0x80 });
        string text = null, viaWww = null, wwwError = "unset";
        byte[] binary = null, missing = null;
        FileManager.Instance.ReadJsonFile(PathOf("a.json"), (FileManager.EditorReadFileComleted)((data, tag) => text = data));
        FileManager.Instance.ReadJsonFile("file://" + PathOf("a.json"), (FileManager.ReadFileComleted)((www, tag) => { viaWww = www.text; wwwError = www.error; }));
        FileManager.Instance.ReadBinaryFile(PathOf("b.bin"), (data, tag) => binary = data);
        // A missing file still calls back, and the last assertion expects a buffer of 5 * 1024 *
        // 1024 bytes, not null.
        FileManager.Instance.ReadBinaryFile(PathOf("none.bin"), (data, tag) => missing = data);
        Assert.True(Engine.RunUntil(() => text != null && viaWww != null && binary != null && missing != null, 5));
        Assert.Equal("{\"chips\":5}", text);
        Assert.Equal(text, viaWww);
        Assert.Null(wwwError);
        Assert.Equal(new byte[] { 0, 0xFF, 0x0A, 0x80 }, binary);
        Assert.Equal(5 * 1024 * 1024, missing.Length);
    }

    [Fact]
    public void GetDataFromLocalHandsTheReplyOverBeforeDisposingIt()
    {
        File.WriteAllText(PathOf("c.txt"), "hello");
        string seen = null, tagSeen = null;
        WWW kept = null;
        FileManager.Instance.GetDataFromLocal(PathOf("c.txt"), "tag1", (www, tag) => { seen = www.text; tagSeen = tag; kept = www; });
        Assert.True(Engine.RunUntil(() => seen != null, 5));
        Assert.Equal("hello", seen);
        Assert.Equal("tag1", tagSeen);
        // The kept WWW reads empty once the callback has returned, so a callback must copy
        // whatever it needs while it runs.
        Assert.Equal("", kept.text);
    }

    [Fact]
    public void SavesBytesTextAndTextureButSkipsTooShortOrEmpty()
    {
        FileManager.Instance.SaveDataToLocal(Encoding.UTF8.GetBytes("abc"), PathOf("bytes.dat"));
        // The two-byte array is too short to be saved and the empty string is skipped, while the
        // three-byte array is written.
        FileManager.Instance.SaveDataToLocal(new byte[] { 1, 2 }, PathOf("short.dat"));
        FileManager.Instance.SaveDataToLocal("text", PathOf("t.txt"));
        FileManager.Instance.SaveDataToLocal("", PathOf("empty.txt"));
        // With the last argument true the texture is written as PNG, gaining a .png extension, and
        // reloading it gives back the 4 by 3 size.
        FileManager.Instance.SaveDataToLocal(new Texture2D(4, 3), PathOf("shot"), true);
        Assert.True(Engine.RunUntil(() => File.Exists(PathOf("bytes.dat")) && new FileInfo(PathOf("bytes.dat")).Length == 3, 5));
        Assert.False(File.Exists(PathOf("short.dat")));
        Assert.Equal("text", File.ReadAllText(PathOf("t.txt")));
        Assert.False(File.Exists(PathOf("empty.txt")));
        var texture = new Texture2D(1, 1);
        Assert.True(texture.LoadImage(File.ReadAllBytes(PathOf("shot.png"))));
        Assert.Equal(4, texture.width);
        Assert.Equal(3, texture.height);
    }

    [Fact]
    public void ExpiredFileIsDeletedAndMissingOneCountsAsExpired()
    {
        var old = PathOf("old.txt");
        var fresh = PathOf("fresh.txt");
        File.WriteAllText(old, "x");
        File.WriteAllText(fresh, "x");
        // Backdating by 100 seconds goes past the 60-second limit, so the check returns true and
        // deletes the file. A fresh file is kept, and a missing file counts as expired.
        File.SetCreationTime(old, DateTime.Now.AddSeconds(-100));
        Assert.True(FileManager.FileIsExpired(old, 60));
        Assert.False(File.Exists(old));
        Assert.False(FileManager.FileIsExpired(fresh, 60));
        Assert.True(File.Exists(fresh));
        Assert.True(FileManager.FileIsExpired(PathOf("never.txt"), 60));
    }

    [Fact]
    public void RegisteredLimitPrunesOldFilesThenLargeOnes()
    {
        var root = PathOf("logs");
        Directory.CreateDirectory(root);
        File.WriteAllText(Path.Combine(root, "old.log"), "x");
        File.SetCreationTimeUtc(Path.Combine(root, "old.log"), DateTime.UtcNow.AddHours(-2));
        File.WriteAllText(Path.Combine(root, "big.log"), new string('x', 200));
        File.WriteAllText(Path.Combine(root, "small.log"), new string('x', 50));
        var _ = FileManager.Instance;
        FileManager.Instance.AddFileLimit(new FileLimit(root, 10, 100, 3600));
        FileManager.Instance.AddFileLimit(new FileLimit(root, 10, 10, 1));
        // A null limit is also passed and must not disturb the other two.
        FileManager.Instance.AddFileLimit(null);

        // After 60 frames all three files remain. After 600 more only small.log is left, so both
        // the two-hour-old file and the 200-character file have been removed.
        Engine.RunFrames(60);
        Assert.Equal(3, Directory.GetFiles(root).Length);
        Engine.RunFrames(600);
        Assert.Equal(new[] { "small.log" }, Array.ConvertAll(Directory.GetFiles(root), Path.GetFileName));
    }
}
