/// <summary>
/// An entry of FBAcountsCheckData.apps, holding another app's social app id.
/// </summary>
public class FBOtherAppAccountData
{
    public string fb_app_id;
}
