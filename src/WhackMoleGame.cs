/// <summary>
/// One round of the game.
/// </summary>
public class WhackMoleGame
{
    public int Point;
}
