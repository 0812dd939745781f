/// <summary>
/// A spin of the big slot: the symbol of each reel and row.
/// </summary>
public class BigSlotResultInfo
{
    public byte[,] symbols;
}
