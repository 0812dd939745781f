/// <summary>
/// The player's profile.
/// </summary>
public class PersonInfoManager : Singleton<PersonInfoManager>
{
    public delegate void PicUpLoadStart(PicUpLoadType type);
    public PicUpLoadStart picUpLoadStartDelegate;
}
