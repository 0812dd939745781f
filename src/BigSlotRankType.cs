/// <summary>
/// The two ranking periods of the big slot event.
/// </summary>
public enum BigSlotRankType
{
    Daily,
    Weekly,
}
