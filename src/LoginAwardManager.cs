/// <summary>
/// The daily login award.
/// </summary>
public class LoginAwardManager : Singleton<LoginAwardManager>
{
    public object awardInfo;
}
