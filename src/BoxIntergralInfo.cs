/// <summary>
/// The VIP chest of the daily tasks: the score it needs, the player's score and its chest.
/// </summary>
public class BoxIntergralInfo
{
    public int score;
    public int currentScore;
    public int chestId;
}
