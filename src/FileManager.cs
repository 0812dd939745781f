/*
 * Reads and writes local files for the game and periodically prunes registered directories. Reads
 * run inside coroutines and hand results to callbacks. Byte saves run on a new background thread,
 * while texture and text saves block. Init starts a loop that applies every FileLimit in
 * limitedFiles, deleting files by age and by size.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Threading;
using System.Collections.Generic;

/// <summary>
/// Describes one directory to prune: its path, a per-file size limit in bytes, and a maximum file
/// age in the same units as ApplicationManager timestamps.
/// </summary>
public class FileLimit
{
    public string rootPath;
    public int fileCounts;
    public long fileSize;
    public long fileExpireTime;
    public FileLimit(string rootPath, int fileCounts,long fileSize, long fileExpireTime)
    {
        this.rootPath = rootPath;
        this.fileSize = fileSize;
        this.fileCounts = fileCounts;
        this.fileExpireTime = fileExpireTime;
    }
}

public class FileManager : MonoBehaviorSingleton<FileManager>
{ 
    public delegate void EditorReadFileComleted(string data, string tag);
    public delegate void ReadBinaryFileComleted(byte[] data, string tag);
    public delegate void ReadFileComleted(WWW data, string tag);

    /// <summary>
    /// Keyed by root path, so each directory has at most one limit.
    /// </summary>
    Dictionary<string, FileLimit> limitedFiles = new Dictionary<string, FileLimit>(); 
    public override void Init()
    {
        StartCoroutine(CheckFileLimit());
    }

    public void ReadJsonFile(string path,ReadFileComleted callback)
    {
        StartCoroutine(ReadJsonFileIEnumerator(path,callback));
    }
    public void ReadJsonFile(string path, EditorReadFileComleted callback)
    {
        StartCoroutine(ReadJsonFileIEnumerator(path,callback));
    }

    /// <summary>
    /// Loads any WWW-readable path and passes the WWW object with a null tag.
    /// </summary>
    IEnumerator ReadJsonFileIEnumerator(string path,ReadFileComleted callback)
    {
        if (string.IsNullOrEmpty(path))
        {
            yield break;
        }
        WWW www = new WWW(path);
        yield return www;
        if(null != callback)
        {
            callback(www, null);
        }
    }
    IEnumerator ReadJsonFileIEnumerator(string path, EditorReadFileComleted callback)
    {
        if (string.IsNullOrEmpty(path))
        {
            yield break;
        }
         
        // The read is synchronous and happens before the yield. Yielding a plain object only
        // delays the callback by one frame.
        string content = null;
        content = File.ReadAllText(path);
        yield return content;
        if (null != callback)
        {
            callback(content, null);
        }
    }


    public void SaveDataToLocal(byte[] bytes, string path)
    {
        // Arrays shorter than 3 bytes are ignored. bytes itself must not be null, because Length
        // is read first.
        if (bytes.Length < 3 || string.IsNullOrEmpty(path))
        {
            return;
        }
        SaveData saveData = new SaveData();
        saveData.name = path;
        saveData.bytes = bytes;
        // The write runs on a separate thread, so this returns before the file exists. Callers
        // must not read the file back immediately.
        Thread m_Thread = new Thread(new ParameterizedThreadStart(WriteData));
        m_Thread.Start(saveData);
    }
    void WriteData(object obj)
    {
        SaveData saveData = (SaveData)obj;
        File.WriteAllBytes(saveData.name, saveData.bytes);
    }
    public void SaveDataToLocal(Texture2D tex, string path,bool isPng)
    {
        if (null == tex || string.IsNullOrEmpty(path))
        {
            return;
        }
        if (isPng)
        {
            // The extension is appended here, so path must be given without one.
            File.WriteAllBytes(path+".png", tex.EncodeToPNG());
        }
        else
        {
            File.WriteAllBytes(path + ".jpg", tex.EncodeToJPG());
        } 
    }
    public void SaveDataToLocal(string context, string path)
    {
        if (string.IsNullOrEmpty(context) || string.IsNullOrEmpty(path))
        {
            return;
        }
        File.WriteAllText(path, context);
    }

    public void GetDataFromLocal(string path, string tag,ReadFileComleted callBack)
    {
        string url = "file://" + path;
        StartCoroutine(GetAssetData(url, tag, callBack));
    }
    IEnumerator GetAssetData(string url, string tag, ReadFileComleted callBack)
    {
        WWW www = new WWW(url);
        yield return www;
        if (null != www)
        {
            if(null != callBack)
            {
                callBack(www, tag);
            }
            // The WWW is disposed right after the callback returns, so callbacks must copy
            // whatever they need from it and not keep the object.
            www.Dispose();
            www = null;
        } 
    }

    public void ReadBinaryFile(string path,ReadBinaryFileComleted callback)
    {
        StartCoroutine(ReadBinaryFileIEnumerator(path, callback));
    }

    IEnumerator ReadBinaryFileIEnumerator(string path, ReadBinaryFileComleted callback)
    {
        byte[] data = new byte[1024 * 5 * 1024];
        bool finish = false;
        if (File.Exists(path))
        {
            // Only the underlying stream is read, so the callback receives raw bytes rather than
            // decoded text.
            StreamReader sr = File.OpenText(path);
            using (MemoryStream ms = new MemoryStream())
            {
                int count = 0;
                byte[] buffer = new byte[1024];
                // Copies the file in 1 KB chunks into a memory stream whose array replaces the
                // preallocated buffer.
                while ((count = sr.BaseStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, count);
                }
                data = ms.ToArray();
                sr.Close();
                sr.Dispose();
                finish = true;
            }
        }
        yield return finish;
        if (null != callback)
        {
            callback(data,null);
        }
    }

   public static bool FileIsExpired(string path,int expiredSeconds)
   {
        // A missing file counts as expired, so callers treat it as needing a fresh copy.
        if (!File.Exists(path))
        {
            return true;
        }
        long timestamp = ApplicationManager.GetTimeStamp();
        long fileCreateTimestamp = ApplicationManager.DateTimeToTimeStamp(File.GetCreationTime(path));
        // Example: with a 3600 limit, a file created 4000 seconds ago is expired and deleted,
        // while one created 3000 seconds ago is kept.
        bool isExpired = timestamp - fileCreateTimestamp > expiredSeconds ? true : false;
        if (isExpired)
        {
            File.Delete(path);
        }
        return isExpired;
   }

    void CheckFile(FileLimit limitFile)
    {
        string rootPath = limitFile.rootPath;
        long expireTime = limitFile.fileExpireTime; 
        if (!Directory.Exists(rootPath))
        {
            return;
        }
        string[] files = Directory.GetFiles(rootPath);
        List<string> fileNames = new List<string>(files);
        for (int i = 0; i < fileNames.Count; i++ )
        {
            var fileName = fileNames[i];
            // Age is measured from the creation time. Removing the entry and stepping i back keeps
            // the next name from being skipped.
            if (ApplicationManager.GetTimeStamp() - ApplicationManager.DateTimeToTimeStamp(File.GetCreationTimeUtc(fileName)) > expireTime)
            {
                File.Delete(fileName);
                fileNames.RemoveAt(i);
                i--;
            }
        }

        // The directory is listed again, so files deleted in the age pass are not considered here.
        DirectoryInfo rootDir = new DirectoryInfo(rootPath);
        FileInfo[] fileInfoes = rootDir.GetFiles();
        List<FileInfo> fileInfoesNames = new List<FileInfo>(fileInfoes);
        for (int i = 0; i < fileInfoesNames.Count; i++)
        {
            var FileInfo = fileInfoesNames[i];
            // Any single file larger than the limit is deleted. The directory's total size is not
            // counted.
            if (FileInfo.Length > limitFile.fileSize)
            {
                FileInfo.Delete();
                fileInfoesNames.RemoveAt(i);
                i--;
            }
        }
    }

    public void AddFileLimit(FileLimit file)
    {
        if(file == null)
        {
            Log.PrintLog("FileLimit is null!",LogChannel.Normal);
            return;
        }
        // A second limit for a path that is already registered is silently ignored, and the first
        // limit stays in effect.
        if (!limitedFiles.ContainsKey(file.rootPath))
        {
            limitedFiles.Add(file.rootPath, file);
        }
    }

    IEnumerator CheckFileLimit()
    { 
        while(true)
        {
            foreach(var file in limitedFiles)
            {
                CheckFile(file.Value);
            }
            // Rechecks every 10 seconds while nothing is registered, then every 1800 seconds (30 ×
            // 60) once at least one limit exists.
            yield return new WaitForSeconds(limitedFiles.Count == 0 ? 10 : 30 * 60);
        }
    }
}

/// <summary>
/// Carries the path and bytes to the writer thread as the single object argument
/// ParameterizedThreadStart allows.
/// </summary>
public class SaveData
{
   public string name;
   public byte[] bytes;
}
