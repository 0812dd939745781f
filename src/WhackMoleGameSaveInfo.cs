/// <summary>
/// A round kept across restarts (PlayerPrefs "WhackAMoleGameInfo").
/// </summary>
public class WhackMoleGameSaveInfo
{
    public string activityStartTime;
    public int countDownTime;
    public int points;
}
