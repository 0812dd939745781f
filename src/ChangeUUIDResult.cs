/// <summary>
/// The reply of the uuid change (PHPChangeUUIDResult.ParseXml).
/// </summary>
public class ChangeUUIDResult
{
    public int errorCode;
    public string returnNo;
    public string returnMsg;
    public string uid;
    public string token;
}
