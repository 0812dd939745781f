/*
 * Appends each Unity exception message and its stack trace to a per-day text file under
 * persistentDataPath/Log/Crash/. It also uploads one chosen day's file, zlib-compressed, through
 * AMFManager. Start builds the open file's path from rootPath, which Init sets, so Init needs to
 * have run first. Start then loads today's existing text into memory and subscribes OnLog to
 * Unity's log callback, and every RecordCrash appends to that text and rewrites the whole file.
 * UploadLogFiles turns flag.task into a file name, and when AMFDataCache reports
 * TexasLog.uploadLog parsed, AMFDataComplatedDelegate deletes that file unless it is today's.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;
using UnityEngine;

//Crash日志分析
public class CrashLog : MonoBehaviorSingleton<CrashLog>
{
    public string rootPath;
    private string todayFileName;
    private string currentOpenCrashFileName;
    [SerializeField]
    private string currentOpenCrashFilePath;
    private string currentOpenCrashFileContent;
    private string currentUploadFilePath;
    private string currentUploadFileName;

    /// <summary>
    /// Passed to FileManager as the age limit for files in the crash folder.
    /// </summary>
    private int fileExpireSeconds = 86400 * 30;//30day = 2592000
    public UploadLogFlag flag = new UploadLogFlag();
    [SerializeField]
    private string testContent;
    private void Awake()
    {

    }

    public override void Init()
    {
        rootPath = Application.persistentDataPath + "/Log/Crash/";
        if (!Directory.Exists(rootPath))
        {
            Directory.CreateDirectory(rootPath);
        }
        // Registers the crash folder with FileManager, passing 10, 2 MiB (1024 * 1024 * 2 =
        // 2097152 bytes) and the 30-day expiry.
        MonoBehaviorSingleton<FileManager>.Instance.AddFileLimit(new FileLimit(rootPath, 10
        , 1024 * 1024 * 2, fileExpireSeconds));
    }

    void Start()
    {
        todayFileName = FileName();
        currentOpenCrashFileName = todayFileName;
        currentOpenCrashFilePath = rootPath + currentOpenCrashFileName;
        // Loading an existing file for today means later RecordCrash calls append to its text
        // instead of replacing it with only the new entries.
        if (File.Exists(currentOpenCrashFilePath))
        {
            currentOpenCrashFileContent = File.ReadAllText(currentOpenCrashFilePath);
        }
        Application.logMessageReceived += OnLog;
        Singleton<AMFDataCache>.Instance.AMFDataCacheParsedComplatedDelegate += AMFDataComplatedDelegate;
    }

    /// <summary>
    /// 每次记录crash日志前调用
    /// </summary>
    public void ResetFileStatus()
    {
        // Recomputes today's name. If that file exists and is still the open one, its text is
        // reread from disk; in every other case the in-memory text starts empty. For example,
        // after midnight the name changes, so the content resets.
        todayFileName = FileName();
        if (File.Exists(rootPath + todayFileName))
        {
            if (todayFileName != currentOpenCrashFileName)
            {
                currentOpenCrashFileName = todayFileName;
                currentOpenCrashFileContent = string.Empty;
                currentOpenCrashFilePath = rootPath + currentOpenCrashFileName;
            }
            else
            {
                currentOpenCrashFileName = todayFileName;
                currentOpenCrashFilePath = rootPath + currentOpenCrashFileName;
                currentOpenCrashFileContent = File.ReadAllText(currentOpenCrashFilePath);
            }
        }
        else
        {
            currentOpenCrashFileName = todayFileName;
            currentOpenCrashFileContent = string.Empty;
            currentOpenCrashFilePath = rootPath + currentOpenCrashFileName;
        }
    }

    /// <summary>
    /// 记录Crash导出到本地。
    /// </summary>
    /// <param name="content"></param>
    public void RecordCrash(string content)
    {

        // The time parts are not zero padded, so 9:05:03 gives the separator "9:5:3:" followed by
        // CRLF.
        string separator = System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute +
                            ":" + System.DateTime.Now.Second + ":\r\n";
        testContent = System.DateTime.Now.Hour.ToString();
        // The in-memory text grows with every exception, and the whole accumulated text is handed
        // to WriteLog, which replaces the file's contents.
        currentOpenCrashFileContent = currentOpenCrashFileContent + separator + content + "\r\n";
        StartCoroutine(WriteLog(currentOpenCrashFileContent));
    }

    IEnumerator WriteLog(string content)
    {
        // StartCoroutine runs this up to the first yield immediately, so the file is written
        // during the RecordCrash call itself; the yield only ends the coroutine a frame later.
        File.WriteAllText(currentOpenCrashFilePath, content);
        yield return 1;
    }

    /// <summary>
    /// 异常信息存储时的文件名字。
    /// </summary>
    private string FileName()
    {
        // Month and day are not padded, so month 3 and day 5 give "<year>_3_5.txt"; TaskToFileName
        // strips leading zeros to produce the same form.
        return WWW.EscapeURL(System.DateTime.Now.Date.Year + "_" + System.DateTime.Now.Date.Month
            + "_" + System.DateTime.Now.Date.Day + ".txt");
    }

    /// <summary>
    /// Runs for every Unity log message once Start subscribes it; messages of types other than
    /// Exception, including Error and Assert, are neither stored nor shown.
    /// </summary>
    void OnLog(string condition, string stackTrace, LogType type)
    {
        // An exception is recorded in today's crash file, and shown in a popup while ErrorPopup is on.
        if (type == LogType.Exception)
        {
            RecordCrash(condition + "\r\n" + stackTrace);
        }
        if (type == LogType.Exception && DevelopmentManager.ErrorPopup)
        {
            LogTrack.ShowErrorMsg(condition + "\r\n" + stackTrace);
        }
    }

    /// <summary>
    /// Each early return logs the reason and uploads nothing: no flag, no task, a task that gives
    /// no file name, a missing file, or an empty file.
    /// </summary>
    public void UploadLogFiles()
    {
        if (flag == null)
        {
            Log.PrintLog("upload flag is null no need upload.", LogChannel.CrashLog);
            return;
        }
        if (string.IsNullOrEmpty(flag.task))
        {
            Log.PrintLog("upload task flag is null.", LogChannel.CrashLog);
            return;
        }
        currentUploadFileName = UploadLogFlag.TaskToFileName(flag);
        if (string.IsNullOrEmpty(currentUploadFileName))
        {
            Log.PrintLog("UploadLogFlag.TaskToFileName error.", LogChannel.CrashLog);
            return;
        }
        currentUploadFilePath = rootPath + currentUploadFileName;
        string content = string.Empty;
        if (File.Exists(currentUploadFilePath))
        {
            content = File.ReadAllText(currentUploadFilePath);
        }
        else
        {
            Log.PrintLog("upload file is no exist.path:" + currentUploadFilePath, LogChannel.CrashLog);
            return;
        }
        if (string.IsNullOrEmpty(content))
        {
            Log.PrintLog("file content is null:", LogChannel.CrashLog);
            return;
        }
        // The file is only compressed and sent here; it is deleted later in
        // AMFDataComplatedDelegate, when the TexasLog uploadLog result is parsed.
        MonoBehaviorSingleton<AMFManager>.Instance.UploadLogFile(Ionic.Zlib.ZlibStream.CompressString(content));
    }

    string DecryptContent(string path)
    {
        string content = File.ReadAllText(path);
        return content; ;
    }

    /// <summary>
    /// Subscribed in Start on AMFDataCache; it acts only on className "TexasLog" with methodName
    /// "uploadLog".
    /// </summary>
    public void AMFDataComplatedDelegate(string className, string methodName)
    {
        switch (className)
        {
            case "TexasLog":
                switch (methodName)
                {
                    case "uploadLog":
                        // Today's file is kept because RecordCrash still writes to it. Clearing
                        // currentUploadFilePath makes a repeated uploadLog notification do nothing
                        // until the next UploadLogFiles.
                        if (!string.IsNullOrEmpty(currentUploadFilePath))
                        {
                            ////today file no need delete.
                            if (currentUploadFileName != todayFileName)
                            {
                                File.Delete(currentUploadFilePath);
                            }
                            currentUploadFilePath = null;

                        }
                        break;
                    default:
                        break;
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The new instance has a null task, so a following UploadLogFiles returns at the task check.
    /// </summary>
    public void ResetUploadLogFlag()
    {
        flag = null;
        flag = new UploadLogFlag();
    }
}

[System.Serializable]
public class UploadLogFlag
{
    /// <summary>
    /// Expected to contain '_' followed by a part that starts with eight digits in yyyyMMdd order;
    /// TaskToFileName reads only that second part.
    /// </summary>
    public string task;
    public long startTimeStamp;
    public long endTimeStamp;

    /// <summary>
    /// 注意：该处的FileName有四个数字，两个数字，两个数字的特点，两边数字是年，月，日
    /// 之所以这样操作是因为之前与crashserver约定好了是这样进行存储的！
    /// </summary>
    public static string TaskToFileName(UploadLogFlag flag)
    {
        string targetFileName = null;
        if (!string.IsNullOrEmpty(flag.task))
        {
            string[] spliteTask = flag.task.Split('_');
            if (spliteTask.Length > 1)
            {
                // For example, task "abc_12340607" gives year "1234", month "06" → "6" and day
                // "07" → "7", producing "1234_6_7.txt".
                string formator = spliteTask[1];
                if (formator.Length >= 8)
                {
                    string year = formator.Substring(0, 4);
                    string month = formator.Substring(4, 2);
                    string day = formator.Substring(6, 2);
                    // Only a leading zero is dropped, so "10" and "12" stay unchanged.
                    if (month.Substring(0, 1) == "0")
                    {
                        month = month.Substring(1, 1);
                    }
                    if (day.Substring(0, 1) == "0")
                    {
                        day = day.Substring(1, 1);
                    }
                    targetFileName = (year + "_" + month + "_" + day + ".txt");
                }
            }
        }
        // Stays null when task is empty, contains no '_', or the second part is shorter than eight
        // characters.
        return targetFileName;
    }
}
