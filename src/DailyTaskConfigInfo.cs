/// <summary>
/// One row of the daily-task table (config_daily_task.res).
/// </summary>
public class DailyTaskConfigInfo
{
    public int id;
    public int type;
    public int pid;
    public int newbieLevel;
    /// <summary>
    /// DailyTaskItem shows a task's progress against this count, as progress/oldNumberOfBoard.
    /// </summary>
    public int oldNumberOfBoard;
    public int oldBlindAndStalls;
    public int newNumberOfBoard;
    public int newBlindAndStalls;
    public int score;
    public int bonus;
    public int index;
    public int enableFlag;
    /// <summary>
    /// name and desc are the title and description DailyTaskItem shows for the task.
    /// </summary>
    public string name;
    public string desc;
    public string desc2;
    public int pcEnable;
    public int iosEnable;
    public int androidEnable;
    public Config.ViewType vtype;
}
