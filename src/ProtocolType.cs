/// <summary>
/// Socket commands of the activities.
/// </summary>
public enum ProtocolType : ushort
{
    ActivityServerHasChange = 16640,
    DelActivity = 16641,
    ActivityEnd = 16642,
    ChallengeData = 16650,
}
