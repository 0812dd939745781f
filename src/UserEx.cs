/// <summary>
/// The player's extra info from the web server: isPay is 1 once the player has paid.
/// </summary>
public class UserEx
{
    public int isPay;
}
