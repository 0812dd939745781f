/// <summary>
/// Which server the game talks to.
/// </summary>
public enum ServerStatus
{
    Local,
    Test,
    Release,
}
