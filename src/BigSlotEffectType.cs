/// <summary>
/// Big slot effects, with None as the default zero value.
/// </summary>
public enum BigSlotEffectType
{
    None,
    Win,
    BigWin,
    FlyMoney,
    Scatter,
    Summary,
}
