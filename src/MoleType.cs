/// <summary>
/// Five mole kinds in declaration order, so Normal is 0 and AddTime is 4.
/// </summary>
public enum MoleType
{
    Normal,
    AddPoint,
    DoublePoint,
    ReducePoint,
    AddTime,
}
