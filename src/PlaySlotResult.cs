/// <summary>
/// isDelay slows the last reels down, from the reel index names on.
/// </summary>
public class PlaySlotResult
{
    public int index;
    public bool isDelay;
}
