/// <summary>
/// Big slot sounds; AudioManager names each clip "bigslot_" plus the member name.
/// </summary>
public enum BigSlotAudioType
{
    BigWin,
    RunFast,
    Scatter,
}
