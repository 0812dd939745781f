/// <summary>
/// The timing of a spin: when each reel starts, how long it runs and when it ends.
/// </summary>
public class SlotScrollModel
{
    public float[] startTimes;
    public float[] durationTimes;
    public float[] endTimes;
    public float scrollSpeed;
    public float delay;

    public SlotScrollModel(float[] startTimes, float[] durationTimes, float[] endTimes, float scrollSpeed, float delay)
    {
        this.startTimes = startTimes;
        this.durationTimes = durationTimes;
        this.endTimes = endTimes;
        this.scrollSpeed = scrollSpeed;
        this.delay = delay;
    }
}
