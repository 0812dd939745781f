namespace Model
{
    /// <summary>
    /// The challenge event's data.
    /// </summary>
    public class ChallengeData
    {
        public class ChallengeInfo
        {
        }
    }
}
