/// <summary>
/// The loading screen: hidden, the login one, or the plain one.
/// </summary>
public enum LoadingState
{
    Null,
    Login,
    Normal,
}
