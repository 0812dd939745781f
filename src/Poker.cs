/// <summary>
/// A card as the server sends it in one byte.
/// </summary>
public class Poker
{
    public byte value;

    public Poker(byte value)
    {
        this.value = value;
    }
}
