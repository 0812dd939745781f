/// <summary>
/// What the room slot reports of itself.
/// </summary>
public class SlotDebug
{
    public enum SlotStatus
    {
        SlotStart,
        SlotFinish,
    }
}
