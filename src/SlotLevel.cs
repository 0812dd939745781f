/// <summary>
/// The stake levels of the room slot, from 1.
/// </summary>
public enum SlotLevel
{
    Level1 = 1,
    Level2,
    Level3,
    Level4,
}
