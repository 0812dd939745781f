/// <summary>
/// The fifteen numbers of the event's game string, in order.
/// </summary>
public class WhackAMoleGameConfig
{
    public float speedInit;
    public float speedRate;
    public float speedLimit;
    public float createInit;
    public float createRate;
    public float createLimit;
    public int gameTime;
    public int addPointMoleRate;
    public int doublePointMoleRate;
    public int reducePointMoleRate;
    public int addTimeMoleRate;
    public int addPoint;
    public int doublePoint;
    public int reducePoint;
    public int addTime;
}
