/// <summary>
/// index counts the scatter symbols; isDelay slows the last reels down.
/// </summary>
public class PlaySlotResult
{
    public int index;
    public bool isDelay;
}
