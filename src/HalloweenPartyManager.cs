/// <summary>
/// The Halloween party event.
/// </summary>
public class HalloweenPartyManager : Singleton<HalloweenPartyManager>
{
    public bool isActivityOn;
}
